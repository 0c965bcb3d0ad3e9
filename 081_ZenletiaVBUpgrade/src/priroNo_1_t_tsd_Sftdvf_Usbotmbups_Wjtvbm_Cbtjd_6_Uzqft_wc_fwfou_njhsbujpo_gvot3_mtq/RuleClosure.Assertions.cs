/*
 * Evaluates a rule query against an environment and supplies the matchers and reducers it uses.
 * EvaluateQuery writes a series of env variables keyed by PatternSymbols, each built by applying
 * functions looked up in env. It then calls HasMatch to choose how m138010 is updated and returns
 * a final composed application; later statements read values that earlier ones wrote, so their
 * order matters. HasMatch and CheckSatisfiable build a term and pass it through a matcher chain
 * starting from an empty frame, answering TRUE when anything but theEmptyStream comes back. The
 * Reduce methods throw on symbolic input, return non-FALSE constants unchanged, and do further
 * work only for Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs the query in fixed steps, each writing an env variable and forcing the result. It
		/// refreshes z1137819, builds m137784 and z1137783 from argument lists spread out of
		/// z1137809 and z1137799, copies z1137783 into m138010, and defines m138520. It then picks
		/// a further update of m138010 from HasMatch and returns the final application. Each step
		/// reads what an earlier step wrote, so reordering the statements changes which values they
		/// see.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Replaces z1137819 with the function in z1138041 applied to a one-argument list
			// holding the current value of z1137819; crossCons onto Compound.nil builds that
			// single-element list.
			env.setVariable(PatternSymbols.z1137819, env.lookupVariable(PatternSymbols.z1138041).apply(env.lookupVariable(PatternSymbols.z1137819).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Binds m137784 to m138102 applied to the four-argument list (X, nil, Y, Y). X is
			// m137832 applied with the contents of z1137809 as its arguments; crossAppend onto nil
			// spreads that list rather than wrapping it. Y is m137832 applied the same way to
			// z1137799, and it is computed separately for each of its two slots.
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Binds z1137783 to m138104 applied to the two-argument list (X, nil), with X computed
			// as in the previous statement; every later step that reads z1137783 depends on this
			// one running first.
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Starts m138010 with the same value as z1137783; the branch below may overwrite it,
			// and the return expression reads whatever it holds last.
			env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.z1137783)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)PatternSymbols.m138520), env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138113).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 86, new object[] { env, globals }))))).forceAllSolutions();
			// Holds whichever branch expression ran, so it can be forced once after the if.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @result;
			// With a match, the inner ternary acts as a short-circuit and of m138540 and m138520:
			// if either head is FALSE the result is TRUE and m138010 keeps its value. Otherwise
			// m138010 becomes m138114 applied to (z1137783, m138538, z1138539); for example, a
			// FALSE m138540 skips reading m138520. Without a match, m138520 is flatmapped through
			// another callback; a FALSE head gives TRUE, and anything else sets m138010 to the
			// constant m138534.
			if((object)HasMatch(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				@result = (object)((object)env.lookupVariable(PatternSymbols.m138540).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(PatternSymbols.m138520)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m138538).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138539).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			else
				@result = (object)env.lookupVariable(PatternSymbols.m138520).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 89, new object[] { env, globals }))).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(PatternSymbols.m138010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SyntaxConstants.m138534);
			// Forces the chosen branch so that any setVariable on m138010 takes effect before the
			// return expression reads m138010.
			@result.forceAllSolutions();
			// Applies m137754 to (z1137765, env.optimize()), then applies the resulting function
			// to three arguments. The first is m137814 of z1137833 applied to (X, m137784,
			// m137784, FALSE, m137814 of m137966). The second is m137814 of the final m138010, and
			// the third is m137834.
			return env.lookupVariable(PatternSymbols.m137754).apply(env.lookupVariable(PatternSymbols.z1137765).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137966).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138010).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Reports whether a term derived from z1137809 has the shape MatchCompound accepts,
		/// returning Globals.TRUE or Globals.FALSE as a Flowable whose head the caller inspects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies z1138103 to X (m137832 over z1137809's contents) and passes that as the one
			// argument to the function from the_sexecuting over m138354 and z1138355's value. Only
			// the first solution is kept, via getHead.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg1x = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PatternSymbols.m138354, env.lookupVariable(PatternSymbols.z1138355)).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			// Matching starts from the empty frame, so any binding in a result comes from the
			// matcher itself.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @arg2x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is any return other than the shared theEmptyStream instance, compared by
			// reference; a frame returned by BindTerm counts as a match, and its binding is then
			// discarded.
			if((object)MatchCompound(@arg1x, @arg2x, env, globals) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Gates on the functor z1138363 through WfeHelper. When the check returns non-null, exp is
		/// reassigned to the checked value, cast to Compound, and its cdr is matched by BindTerm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the shape does not fit, which
			// yields the empty stream.
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z1138363)) != null)
			{
				return BindTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly a two-element list whose first element equals z1138543 and returns
		/// cframe extended with m138544 bound to the second element; any other length or first
		/// element gives the empty stream. For example, (z1138543 v) yields a frame with m138544 =
		/// v, while (z1138543 v w) fails the length check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length is checked before car and cdr are read, so shorter lists never reach the
			// element access.
			if((@exp.Length() == 2))
			{
				// The marker is compared with equalp, not by reference as the FALSE checks are.
				if(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138543)))
				{
					// Steps past the marker, so exp.car is now the second element, the value to
					// bind.
					exp = exp.cdr;
					// The frame returned by addBinding is the one assigned and returned as the
					// match result.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m138544, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// For the exact Globals.FALSE instance, the result is FALSE if the first solution of
		/// z1137969 applied to (z1137783, z1138111) is FALSE, and z1137975's value otherwise. That
		/// result is flatmapped through a callback on this object carrying env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic argument has no constant value to test, so it is rejected with
			// UnknownErrorException before the FALSE check.
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// The comparison is by reference, so only the Globals.FALSE object takes this branch;
			// any other constant, TRUE included, is returned as is.
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// This is a short-circuit and: z1137975 is read only when the z1137969
				// application's first solution is not FALSE.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable @cond = (object)env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138111).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(PatternSymbols.z1137975);
				return @cond.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 88, new object[] { env, globals })));
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// Uses the same guard and pass-through as ReduceAssertion. For FALSE it tests z1137975
		/// first and, only if that head is not FALSE, applies z1137969 to (X, m137966), where X is
		/// m137832 over z1137809's contents.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The order is the reverse of ReduceAssertion: the variable is checked before the
				// application runs, so a FALSE z1137975 skips the application entirely.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable @cond = (object)env.lookupVariable(PatternSymbols.z1137975).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PatternSymbols.m137966).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				return @cond.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 87, new object[] { env, globals })));
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// Returns arg unchanged in either branch, because the FALSE branch returns the same
		/// Globals.FALSE object; its only other effect is the exception for symbolic input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// For FALSE, continues with z1137969 applied to (z1137783, m138112), flatmapped through a
		/// callback; m138112 is the constant MatchEmptyTail2 requires as its sole element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m138112).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 85, new object[] { env, globals })));
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// For FALSE, runs CheckSatisfiable and flatmaps its TRUE or FALSE answer through a
		/// callback; any other constant passes through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CheckSatisfiable(env, globals)).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 84, new object[] { env, globals })));
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// Works like HasMatch, but the term is m138362 applied to z1137783 alone, matched through
		/// MatchWithFrame from the empty frame; only the first solution of that application is
		/// matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @arg1x = env.lookupVariable(PatternSymbols.m138362).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame @arg2x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The reference check against theEmptyStream decides the answer; the solutions the
			// matcher produced are not returned.
			if((object)MatchWithFrame(@arg1x, @arg2x, env, globals) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Combines two alternatives. MatchList's result is interleaved with a GenericPromise over
		/// the same exp and the original cframe, so the second alternative is wrapped as a promise
		/// instead of being evaluated here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Captures the incoming frame for the promise, so both alternatives start from the
			// same frame.
			var @arg1x = cframe;
			var @disc_1x = MatchList(exp, cframe, env, globals);
			return @disc_1x.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 83, new object[] { exp, @arg1x, env, globals }))));
		}
		/// <summary>
		/// Forwards its arguments unchanged to MatchBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelegate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Applies the same z1138363 functor check as MatchList, but the remaining arguments must
		/// be exactly the single element m138112 rather than z1138113.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z1138363)) != null)
			{
				return MatchEmptyTail2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns cframe unchanged when exp is a one-element list whose element equals m138112;
		/// nil, longer lists or a different element give the empty stream. Applying De Morgan, the
		/// test reads: not nil, cdr is nil, car equals m138112. For example, (m138112) succeeds,
		/// while (m138112 x) fails the cdr check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m138112))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the z1138363 functor and then requires the rest to be exactly (z1138113); nothing
		/// is bound, so success returns the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z1138363)) != null)
			{
				return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirrors MatchEmptyTail2 with z1138113 as the required sole element; nil is tested first,
		/// so cdr and car are read only on a non-empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138113))))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Behaves the same as ReduceConstantFalse: symbolic input throws, and anything else, FALSE
		/// included, comes back as the same object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseOnly(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
			else
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
		}
		/// <summary>
		/// Gates the reduction with wfeCheckExpression, which takes no functor; a null result gives
		/// the empty stream, and otherwise the checked value is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ReduceCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Processes the list head first: MatchAlternatives runs on exp.car with cframe. Each of
		/// its results is flatmapped through a callback carrying exp.cdr, env and globals. An empty
		/// list yields the empty stream rather than cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchAlternatives(exp.car, cframe, env, globals)).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 82, new object[] { exp.cdr, env, globals })));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Has the same head-then-rest structure as ReduceCompound, but applies ProcessFunctorArgs
		/// to the head. A nil list yields no solutions here rather than returning the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment @env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ProcessFunctorArgs(exp.car, cframe, env, globals)).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 81, new object[] { exp.cdr, env, globals })));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
