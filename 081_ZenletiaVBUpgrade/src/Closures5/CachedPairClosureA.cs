/*
 * Defines three closure classes that, when applied to an empty argument list, use their closureid
 * to pick one of four calls to the procedure bound to SymbolTable4.ProcedureVariable. Each call
 * passes that procedure a two-element list made of EmptyStringAtom and an integer atom. Each list
 * is built on first use and stored in a static AtomConstants slot, so every instance and every
 * later call reuses the same object. apply extends the closure's environment with one frame, runs
 * the selected Invoke method and returns its result. For a non-empty argument list it instead
 * falls through to a check on exp that returns the empty stream, returns exp itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures5 
{
	#region Closures
	
	#region CachedPairClosureA
	
	/// <summary>
	/// In apply, closureid 3, 2, 1 and 0 select InvokeCachedPairFirst through
	/// InvokeCachedPairFourth. Their lists end in Integer159Atom down to Integer156Atom.
	/// </summary>
	[Serializable]
	public class CachedPairClosureA : ClosureAtom
	{
		#region InvokeCachedPairFirst
		/// <summary>
		/// The procedure is looked up in the environment apply passes in, which has already been
		/// extended, not in the closure's bare env field.
		/// </summary>
		public Flowable InvokeCachedPairFirst(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// The check-then-store means only the first call allocates the list. Later calls from
			// any instance get the identical Compound, so the applied procedure receives a shared
			// object, not a fresh copy.
			if (AtomConstants.CompoundSlot15053 != null) cached=AtomConstants.CompoundSlot15053; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer159Atom, Compound.nil));
				AtomConstants.CompoundSlot15053 = cached;
			}
			// exp is passed as null, so the callee gets no fallback expression of its own.
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairSecond
		public Flowable InvokeCachedPairSecond(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot5046 != null) cached=AtomConstants.CompoundSlot5046; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer158Atom, Compound.nil));
				AtomConstants.CompoundSlot5046 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairThird
		public Flowable InvokeCachedPairThird(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// Same caching pattern as above, with its own slot and Integer157Atom as the second
			// element.
			if (AtomConstants.CompoundSlot15041 != null) cached=AtomConstants.CompoundSlot15041; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer157Atom, Compound.nil));
				AtomConstants.CompoundSlot15041 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairFourth
		public Flowable InvokeCachedPairFourth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot5036 != null) cached=AtomConstants.CompoundSlot5036; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer156Atom, Compound.nil));
				AtomConstants.CompoundSlot5036 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion

		/// <summary>
		/// Only 0 to 3 have a case in apply. With any other value no branch runs, ret_value stays
		/// null, the exp check is skipped and apply returns null.
		/// </summary>
		public int closureid = 0;
		public CachedPairClosureA(int cid, Environment env, Globals globals) : base (env) {

			// globals is accepted but not stored, so each instance holds only its id and the
			// environment handed to the base class.
			closureid = cid;

		}

		/// <summary>
		/// Returns the Invoke result when args is empty. Otherwise the result depends only on exp:
		/// the empty stream for NilSymbol, exp itself for any other SymbolAtom, and an
		/// OutOfTheLanguageException for anything else.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable ret_value=null;

			switch (closureid) {

				case 3:
					// This is a reference comparison with the shared Compound.nil instance, so a
					// list counts as empty only if it is that exact object.
					if (args == (Compound)Compound.nil) {
						// Setting ret_value to PairFrame.nil, not the empty stream, is what makes
						// the check after the switch skip the exp handling. That check is the only
						// use of ret_value, apart from the head taken on the next line.
						ret_value = (Flowable) PairFrame.nil;
						// The new frame is the head of PairFrame.nil cast to Frame. It is adjoined
						// to the captured env before the Invoke method does its variable lookup.
						result = (Flowable)  (
						InvokeCachedPairFirst(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						// Marks the call as unmatched. result is still null here and is set only
						// by the exp check below.
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairSecond(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairThird(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairFourth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
			}
			// Reached with the empty stream only from a non-empty args branch. After a successful
			// case, result already holds the Invoke value and is returned unchanged.
			if (ret_value == (Flowable) KStream.theEmptyStream) {
				// Compared by object identity, so only the interned NilSymbol instance yields the
				// empty stream. An equal-looking but distinct atom goes to the SymbolAtom test.
				if ((object)exp == (object)SymbolTable4.NilSymbol) {
					result=KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						result = exp;
					}
					else {
						// Any exp that is neither NilSymbol nor a SymbolAtom stops the call here
						// instead of returning a value.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the same closureid, so it dispatches to the same Invoke method but
		/// resolves variables against the new env. Passing null for globals is harmless because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CachedPairClosureA(closureid, env, null);
		}
	}
	#endregion
	#region CachedPairClosureB
	
	/// <summary>
	/// Same dispatch as CachedPairClosureA. closureid 3 to 0 select InvokeCachedPairFifth through
	/// InvokeCachedPairEighth, whose lists end in Integer155Atom down to Integer152Atom.
	/// </summary>
	[Serializable]
	public class CachedPairClosureB : ClosureAtom
	{
		#region InvokeCachedPairFifth
		public Flowable InvokeCachedPairFifth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// First call stores the list in CompoundSlot15031, and later calls reuse it.
			if (AtomConstants.CompoundSlot15031 != null) cached=AtomConstants.CompoundSlot15031; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer155Atom, Compound.nil));
				AtomConstants.CompoundSlot15031 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairSixth
		public Flowable InvokeCachedPairSixth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot5024 != null) cached=AtomConstants.CompoundSlot5024; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer154Atom, Compound.nil));
				AtomConstants.CompoundSlot5024 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairSeventh
		public Flowable InvokeCachedPairSeventh(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// Cached in CompoundSlot15019, with Integer153Atom as the second element.
			if (AtomConstants.CompoundSlot15019 != null) cached=AtomConstants.CompoundSlot15019; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer153Atom, Compound.nil));
				AtomConstants.CompoundSlot15019 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairEighth
		public Flowable InvokeCachedPairEighth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot5014 != null) cached=AtomConstants.CompoundSlot5014; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer152Atom, Compound.nil));
				AtomConstants.CompoundSlot5014 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion

		/// <summary>
		/// Values outside 0 to 3 make apply return null, as in CachedPairClosureA.
		/// </summary>
		public int closureid = 0;
		public CachedPairClosureB(int cid, Environment env, Globals globals) : base (env) {

			closureid = cid;

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable ret_value=null;

			switch (closureid) {

				case 3:
					// Identity test against Compound.nil. Any other list, even one with no
					// elements, takes the else branch.
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairFifth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairSixth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairSeventh(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairEighth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
			}
			// Same fallback as CachedPairClosureA: a NilSymbol exp gives the empty stream, any
			// other SymbolAtom is returned as is, and everything else throws.
			if (ret_value == (Flowable) KStream.theEmptyStream) {
				if ((object)exp == (object)SymbolTable4.NilSymbol) {
					result=KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						result = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid and binds the copy to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CachedPairClosureB(closureid, env, null);
		}
	}
	#endregion
	#region CachedPairClosureC
	
	/// <summary>
	/// Same dispatch again. closureid 3 to 0 select InvokeCachedPairNinth through
	/// InvokeCachedPairTwelfth, whose lists end in Integer151Atom down to Integer148Atom.
	/// </summary>
	[Serializable]
	public class CachedPairClosureC : ClosureAtom
	{
		#region InvokeCachedPairNinth
		public Flowable InvokeCachedPairNinth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// Lazily fills CompoundSlot15009 and reuses it on every later call.
			if (AtomConstants.CompoundSlot15009 != null) cached=AtomConstants.CompoundSlot15009; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer151Atom, Compound.nil));
				AtomConstants.CompoundSlot15009 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairTenth
		public Flowable InvokeCachedPairTenth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot5002 != null) cached=AtomConstants.CompoundSlot5002; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer150Atom, Compound.nil));
				AtomConstants.CompoundSlot5002 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairEleventh
		public Flowable InvokeCachedPairEleventh(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			if (AtomConstants.CompoundSlot14997 != null) cached=AtomConstants.CompoundSlot14997; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer149Atom, Compound.nil));
				AtomConstants.CompoundSlot14997 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion
		#region InvokeCachedPairTwelfth
		public Flowable InvokeCachedPairTwelfth(Environment env, Globals globals)
		{
			Flowable variable = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound cached;

			// Last of the twelve slots. It holds the list ending in Integer148Atom.
			if (AtomConstants.CompoundSlot4992 != null) cached=AtomConstants.CompoundSlot4992; else {
				cached = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer148Atom, Compound.nil));
				AtomConstants.CompoundSlot4992 = cached;
			}
			return variable.apply(cached, null, globals);
			
		}
		#endregion

		/// <summary>
		/// Selects the Invoke method in apply. Only 0 to 3 lead to a call.
		/// </summary>
		public int closureid = 0;
		public CachedPairClosureC(int cid, Environment env, Globals globals) : base (env) {

			closureid = cid;

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable ret_value=null;

			switch (closureid) {

				case 3:
					// Only the shared Compound.nil instance leads to an Invoke call.
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairNinth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairTenth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairEleventh(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == (Compound)Compound.nil) {
						ret_value = (Flowable) PairFrame.nil;
						result = (Flowable)  (
						InvokeCachedPairTwelfth(env.adjoin((Frame)(object)((PairFrame) ret_value).getHead()), globals));
					}
					else {
						ret_value=KStream.theEmptyStream;
					}
					break;
			}
			// Skipped after a successful case because ret_value is then PairFrame.nil.
			if (ret_value == (Flowable) KStream.theEmptyStream) {
				if ((object)exp == (object)SymbolTable4.NilSymbol) {
					result=KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						result = exp;
					}
					else {
						// A non-symbol exp is rejected here instead of being returned.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the id. The copy differs only in the environment used for the adjoin and the
		/// procedure lookup.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new CachedPairClosureC(closureid, env, null);
		}
	}
	#endregion
	#endregion
}
