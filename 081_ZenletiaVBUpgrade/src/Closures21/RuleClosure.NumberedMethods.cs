/*
 * Evaluates compiled rule steps over Kablok S-expressions. Each method reads and writes named
 * variables in an Environment, and calls looked-up values with apply on argument lists built by
 * crossCons onto Compound.nil. It branches by comparing a result's head against Globals.FALSE.
 * m68126 and m68140 are the branching entry points; they hand work to helpers such as m68182,
 * m68170 and m68184, which pass results back through shared variables like z168141 and m68044.
 * Match helpers return a Frame on success and KStream.theEmptyStream on failure, and callers
 * adjoin the first frame to env before running the matched branch.
 */
namespace Zenletia.VBUpgrade.Closures21
{
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

public partial class RuleClosure : ClosureAtom
{

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68126(Environment env, Globals globals)
	{ env = new Environment(env);
		// Runs in a child Environment of the caller's env. z168021 becomes nil without calling
		// m68128 when the head of m67718 is FALSE, and otherwise holds m68128's result;
		// forceAllSolutions evaluates it before the test below reads it.
		env.setVariable(Symbols.z168021, /* if */((Sexp)((Environment)env).lookupVariable(Symbols.m67718)).getHead() == Globals.FALSE ? Compound.nil : this.m68128(env, globals)).forceAllSolutions();
		 // Early exit: when m67702 applied to the one-element list (z168021) gives FALSE, that
		 // value is returned as-is and none of the later branches run.
		 if (((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.z168021).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
		{
			 return env.lookupVariable(Symbols.z168021);
		}
		// pending starts true only when z167707's head is FALSE, and the block below runs only
		// then, so the two tests combine as a short-circuit AND.
		bool pending = env.lookupVariable(Symbols.z167707).getHead() == Globals.FALSE;
		if (pending)
		{
			Flowable found = ((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.z167777).apply(env.lookupVariable(Symbols.m68076).crossCons(env.lookupVariable(Symbols.z168193).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// Each solution of found is passed to internal function 10 of this closure together
			// with env and globals; pending stays true only if the head of the flattened stream is
			// FALSE.
			pending = found.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals })).getHead() == Globals.FALSE;
		}
		if (pending)
		{
			 // Returns m68190 applied to (m68076, x), where x is z167693 when z167785 on (z167701,
			 // m68076) gives FALSE, and nil otherwise.
			 return ((Environment)env).lookupVariable(Symbols.m68190).apply(env.lookupVariable(Symbols.m68076).crossCons((/* if */((Sexp)env.lookupVariable(Symbols.z167785)).apply(env.lookupVariable(Symbols.z167701).crossCons(env.lookupVariable(Symbols.m68076).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.z167693) : Compound.nil).crossCons(Compound.nil)), null, globals);
		}
		 // Chooses z168139 when z168077 on (z167769) gives FALSE, else m68140.
		 return /* if */((Sexp)env.lookupVariable(Symbols.z168077)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? this.z168139(env, globals) : this.m68140(env, globals);
	}

	/// <summary>
	/// Symbolic values are rejected with an exception, so arg must already be concrete. FALSE is
	/// detected by reference equality; in that case the result is m67860 applied to
	/// z168043(m68076), flatmapped through internal function 9. Any other arg is returned
	/// unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168191(Sexp arg, Environment env, Globals globals)
	{ if ((arg).symbolicP())
	{
		throw new UnknownErrorException("Condition not reducible to constant");
	}
	if ((arg) == (Sexp)Globals.FALSE)
	{
		 return ((Environment)env).lookupVariable(Symbols.m67860).apply(env.lookupVariable(Symbols.z168043).apply(env.lookupVariable(Symbols.m68076).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
		}
	
	 return arg;}

	/// <summary>
	/// Same symbolic check as z168191. Because FALSE returns Globals.FALSE and anything else
	/// returns arg, the net effect is to pass arg through once the check succeeds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68192(Sexp arg, Environment env, Globals globals)
	{ if ((arg).symbolicP())
	{
		throw new UnknownErrorException("Condition not reducible to constant");
	}
	if ((arg) == (Sexp)Globals.FALSE)
	{
		 return Globals.FALSE;
		}
	
	 return arg;}

	/// <summary>
	/// Defines m67848 as z167701's value and z168141 as nil directly in env, not in a child, so the
	/// later steps and m68174 can read and set z168141.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68140(Environment env, Globals globals)
	{ ((Sexp)env.defineVariable(Symbols.m67848, env.lookupVariable(Symbols.z167701))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.z168141, Compound.nil)).forceAllSolutions();
		// pending needs both conditions: m68182 must find that z167717's head passes the z167857
		// type test, and m67702 on the nested call chain over z167717 must give FALSE; the second
		// call is skipped when the first fails. If pending, m68170 runs. Otherwise z168141 is set
		// from z168143 when m67860(z167717) is FALSE, and m68156 runs if not.
		bool pending = this.m68182(env, globals).getHead() != Globals.FALSE && ((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.m68180).apply(env.lookupVariable(Symbols.m67778).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE;
		(/* if */!pending ? /* if */((Sexp)((Environment)env).lookupVariable(Symbols.m67860).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? ((Environment)env).setVariable(Symbols.z168141, this.z168143(env, globals)) : this.m68156(env, globals) : this.m68170(env, globals)).forceAllSolutions();
		// z168141 is kept if m67702 on it gives FALSE. Otherwise an inner value is Globals.FALSE
		// when m67702 on m68144(z167701) is FALSE, and m68188(z167701) if not. Its head then picks
		// between z167677 applied to m67848 (on FALSE) and m68184.
		env.setVariable(Symbols.z168141, /* if */((Sexp)((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.z168141).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.z168141) : ((Sexp)((Sexp)((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.m68144).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.FALSE : ((Environment)env).lookupVariable(Symbols.m68188).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? ((Sexp)((Environment)env).lookupVariable(Symbols.z167677)).apply(env.lookupVariable(Symbols.m67848).crossCons(Compound.nil), null, globals) : this.m68184(env, globals)).forceAllSolutions();
		(/* if */((Sexp)((Environment)env).lookupVariable(Symbols.z168189)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : ((Environment)env).lookupVariable(Symbols.z167875).apply(env.lookupVariable(Symbols.z168141).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		 // The z167875 call on z168141 runs only for its effect, and only when z168189 on z167769
		 // is not FALSE. The value returned is z168141 as left by the steps above.
		 return env.lookupVariable(Symbols.z168141);}

	/// <summary>
	/// Bracketed by two members of m68042 obtained through the_sexecuting: z168041 is called first
	/// with (z167769, z168043(m67716), z167693 of z167769), and z168055 is called with no arguments
	/// at the end. In between, m68044 is defined as nil. When m68054 on z167769 gives FALSE, it is
	/// then assigned z168045 on (z167769, z167769, a new RuleClosure numbered 4 over this env),
	/// behind a further check on the head of Globals.TRUE. Otherwise z168187 sets it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68184(Environment env, Globals globals)
	{ ((Sexp)MUtils.the_sexecuting(Symbols.z168041, env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(Symbols.z167769).crossCons(((Sexp)env.lookupVariable(Symbols.z168043)).apply(env.lookupVariable(Symbols.m67716).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(Symbols.z167693, env.lookupVariable(Symbols.z167769)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.m68044, Compound.nil)).forceAllSolutions();
		(((Sexp)env.lookupVariable(Symbols.m68054).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? ((Sexp)((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.setVariable(Symbols.m68044, ((Sexp)env.lookupVariable(Symbols.z168045)).apply(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z167769).crossCons(new RuleClosure(4, env, globals).crossCons(Compound.nil))), null, globals))) : this.z168187(env, globals)).forceAllSolutions();
		((Sexp)MUtils.the_sexecuting(Symbols.z168055, env.lookupVariable(Symbols.m68042)).apply(Compound.nil, null, globals)).forceAllSolutions();
		 // m68044 is still nil here only when neither branch assigned it.
		 return env.lookupVariable(Symbols.m68044);}

	/// <summary>
	/// Saves m68042's current m68050 in z168049 and passes z168051 a value X, which is z167823 of
	/// m67768 applied to z167769. It then sets m68044 to m68052(X, z168053(X)) and passes the saved
	/// value back to z168051. X is recomputed for each use, not cached.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168187(Environment env, Globals globals)
	{ ((Sexp)env.defineVariable(Symbols.z168049, MUtils.the_sexecuting(Symbols.m68050, env.lookupVariable(Symbols.m68042)))).forceAllSolutions();
		 MUtils.the_sexecuting(Symbols.z168051, env.lookupVariable(Symbols.m68042)).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		((Sexp)env.setVariable(Symbols.m68044, ((Sexp)env.lookupVariable(Symbols.m68052)).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals).crossCons(((Sexp)env.lookupVariable(Symbols.z168053)).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		 // The result is that of the final z168051 call, not m68044; m68184 reads m68044 from env
		 // instead.
		 return MUtils.the_sexecuting(Symbols.z168051, env.lookupVariable(Symbols.m68042)).apply(env.lookupVariable(Symbols.z168049).crossCons(Compound.nil), null, globals);}

	/// <summary>
	/// Applies z167677 to the single value that the_sexecuting obtains from z167769 with z167693.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168185(Environment env, Globals globals)
	{ return ((Sexp)env.lookupVariable(Symbols.z167677)).apply(MUtils.the_sexecuting(Symbols.z167693, env.lookupVariable(Symbols.z167769)).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Tests the head of z167717 against z167857 through z168183 with an empty frame. Any non-empty
	/// result counts as a match and becomes Globals.TRUE; no match gives Globals.FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68182(Environment env, Globals globals)
	{ Sexp p343_8 = ((Environment)env).lookupVariable(Symbols.z167717).getHead();
		 Flowable result = null;
		if (!((result = this.z168183(p343_8, PairFrame.nil, env, globals)) == (Flowable)KStream.theEmptyStream))
		{
			 return Globals.TRUE;
			}
		
		 return Globals.FALSE;}

	/// <summary>
	/// A type test that binds nothing: on success the incoming frame comes back unchanged,
	/// otherwise the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168183(Sexp expr, Frame cframe, Environment env, Globals globals)
	{ if (!AMHelper.isType(Symbols.z167857, expr, env, globals))
	{
		 return KStream.theEmptyStream;
		}
	
	 return cframe;}

	/// <summary>
	/// Matches the head of z167717 with z168173. On success only the first frame of the result is
	/// adjoined to env, and m68174 runs in that extended environment. With no match it returns nil
	/// and assigns nothing.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68170(Environment env, Globals globals)
	{ Sexp p343_8 = ((Environment)env).lookupVariable(Symbols.z167717).getHead();
		 Flowable result = null;
		Frame cframe = PairFrame.nil;
		if (!((result = this.z168173(p343_8, cframe, env, globals)) == (Flowable)KStream.theEmptyStream))
		{
			 env = env.adjoin((Frame)result.getHead());
			 return this.m68174(env, globals);
			}
		
		 return Compound.nil;}

	/// <summary>
	/// Stores m68176's result in z168141. If m67702 on it is not FALSE, it returns nil and leaves
	/// the value. Otherwise it replaces the value with z167681(z168141, z167677(m67996)) and
	/// returns that setVariable result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68174(Environment env, Globals globals)
	{ env.setVariable(Symbols.z168141, this.m68176(env, globals)).forceAllSolutions();
		 return /* if */((Sexp)((Sexp)env.lookupVariable(Symbols.m67702)).apply(env.lookupVariable(Symbols.z168141).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE ? Compound.nil : env.setVariable(Symbols.z168141, ((Sexp)env.lookupVariable(Symbols.z167681)).apply(env.lookupVariable(Symbols.z168141).crossCons(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67996).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));}

	/// <summary>
	/// o is the head of z167773 applied to z167823 of m67768 over z167717, and it is then
	/// dispatched over two match cases in order.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68176(Environment env, Globals globals)
	{ Sexp o343_14 = ((Environment)env).lookupVariable(Symbols.z167773).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
		 Flowable result = null;
		// A nil o yields nil at once. This case must come first because z168179 below matches any
		// value, nil included.
		if (!((result = this.z168177(o343_14, PairFrame.nil, env, globals)) == (Flowable)KStream.theEmptyStream))
		{
			 return Compound.nil;
			}
		
		// z168179 binds m68178 to o, so in the adjoined env m68178 resolves to o, which is then
		// applied to (z167769).
		if (!((result = this.z168179(o343_14, PairFrame.nil, env, globals)) == (Flowable)KStream.theEmptyStream))
		{
			 env = env.adjoin((Frame)result.getHead());
			 return ((Sexp)env.lookupVariable(Symbols.m68178)).apply(env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), null, globals);
			}
		
		// Reached only if both cases return the empty stream.
		throw new OutOfTheLanguageException(SexpConstants.MatchCaseAtom);}

	/// <summary>
	/// Adds a binding of m68178 to expr on top of cframe with no test, and returns the extended
	/// frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168179(Sexp expr, Frame cframe, Environment env, Globals globals)
	{ cframe = cframe.addBinding(new Binding(Symbols.m68178, (Flowable)expr));
		 return cframe;}

	/// <summary>
	/// Succeeds only when expr is the Compound.nil instance itself, by reference comparison, and
	/// returns cframe without new bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168177(Sexp expr, Frame cframe, Environment env, Globals globals)
	{ if (!(expr == Compound.nil))
	{
		 return KStream.theEmptyStream;
		}
	
	 return cframe;}

	/// <summary>
	/// wfeFunctorCheckExpression returns null when exp fails the check against z167827. Otherwise
	/// its result replaces exp, and that result's cdr goes to m68172 with the same frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168173(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167827)) != null)
	{
		 return this.m68172(((Compound)exp).cdr, cframe, env, globals);
		}
	
	 return KStream.theEmptyStream;}

}
}
