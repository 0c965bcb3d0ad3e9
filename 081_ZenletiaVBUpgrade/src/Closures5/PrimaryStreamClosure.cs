/*
 * Three serializable closure types each choose one of four fixed procedure calls by their
 * closureid when applied. With an empty argument list, apply extends the captured environment with
 * the head of PairFrame.nil, looks up SymbolTable4.ProcedureVariable there and applies it to a
 * cached two-item Compound of EmptyStringAtom and an integer atom tied to the class and id. With a
 * non-empty argument list no call is made; instead exp decides the result: the nil symbol gives
 * the empty stream, any other symbol is returned as is, and anything else throws
 * OutOfTheLanguageException. The three classes differ only in helper names and integer atoms, so a
 * change to one apply normally belongs in all three. getcopy rebinds the same id to another
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures5
{
	[System.Serializable()]
	public class PrimaryStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the helper apply runs: 3 calls ApplyFirstPair, 2 ApplySecondPair, 1
		/// ApplyThirdPair, 0 ApplyFourthPair; any other value leaves both result and marker null,
		/// so apply returns null whatever the arguments.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are taken; env goes to the base constructor and globals is not kept,
		/// which lets getcopy pass null for it.
		/// </summary>
		public PrimaryStreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// args picks the branch; exp is only looked at when args is not the empty compound.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			// Marker for the final check: PairFrame.nil means a helper ran, KStream.theEmptyStream
			// means args were non-empty and exp must be examined, null means closureid matched no
			// branch.
			Flowable oStream = null;
			if (this.closureid == 3)
			{
				// Reference comparison with the shared Compound.nil; only an empty argument list
				// triggers the procedure call.
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					// The helper receives env extended by the head of PairFrame.nil cast to Frame,
					// not the captured env itself, so the variable lookup happens in that extended
					// environment.
					retval =
						ApplyFirstPair(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					// Non-empty args: no procedure call here; the exp check below produces the
					// result.
					oStream = KStream.theEmptyStream;
				}
			}
			// Separate ifs rather than else-if; closureid does not change during apply, so at most
			// one branch runs.
			if (this.closureid == 2)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ApplySecondPair(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 1)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ApplyThirdPair(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 0)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ApplyFourthPair(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			// Example: closureid 2 with a one-element args list sets the empty-stream marker, so
			// exp equal to NilSymbol yields theEmptyStream, another SymbolAtom is returned
			// unchanged, and any other exp throws.
			if (oStream == KStream.theEmptyStream)
			{
				// Checked before the general SymbolAtom test so nil maps to the empty stream
				// instead of being returned as itself.
				if (exp == SymbolTable4.NilSymbol)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						// Also reached when exp is null with non-empty args, since null is not a
						// SymbolAtom.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the helper's result, the empty stream, exp itself, or null when closureid is
			// outside 0 to 3.
			return retval;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same id but binds the new environment; globals is passed as null because
			// the constructor does not store it.
			return new PrimaryStreamClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Applies the procedure found under ProcedureVariable in env to the list (EmptyStringAtom
		/// Integer339Atom), with null as exp.
		/// </summary>
		public Flowable ApplyFirstPair(Environment env, Globals globals)
		{
			// The argument list is built on first use and stored in
			// AtomConstants.CompoundSlot16043, so every later call reuses that same Compound
			// instance.
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot16043 == null) ? (AtomConstants.CompoundSlot16043 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer339Atom, Compound.nil))) : AtomConstants.CompoundSlot16043
			, null,  globals);
		}
		public Flowable ApplySecondPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot6036 == null) ? (AtomConstants.CompoundSlot6036 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer338Atom, Compound.nil))) : AtomConstants.CompoundSlot6036
			, null,  globals);
		}
		public Flowable ApplyThirdPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot16031 == null) ? (AtomConstants.CompoundSlot16031 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer337Atom, Compound.nil))) : AtomConstants.CompoundSlot16031
			, null,  globals);
		}
		/// <summary>
		/// Same as ApplyFirstPair but with Integer336Atom, cached in CompoundSlot6026.
		/// </summary>
		public Flowable ApplyFourthPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot6026 == null) ? (AtomConstants.CompoundSlot6026 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer336Atom, Compound.nil))) : AtomConstants.CompoundSlot6026
			, null,  globals);
		}
	}

	/// <summary>
	/// Same dispatch as PrimaryStreamClosure; ids 3 down to 0 call ForwardFirst through
	/// ForwardFourth, whose lists carry Integer335Atom down to Integer332Atom.
	/// </summary>
	[System.Serializable()]
	public class SecondaryStreamClosure : ClosureAtom
	{
		public int closureid = 0;
		public SecondaryStreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Control flow matches PrimaryStreamClosure.apply, including null for unknown ids and the
		/// exp check after non-empty args.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable oStream = null;
			if (this.closureid == 3)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ForwardFirst(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 2)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ForwardSecond(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 1)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ForwardThird(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 0)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ForwardFourth(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			// Only the non-empty-args branches set this marker; after a helper call oStream is
			// PairFrame.nil and the helper's result is returned untouched.
			if (oStream == KStream.theEmptyStream)
			{
				if (exp == SymbolTable4.NilSymbol)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinding keeps closureid, so the copy calls the same Forward helper in the new
			// environment.
			return new SecondaryStreamClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Applies the procedure under ProcedureVariable in env to (EmptyStringAtom
		/// Integer335Atom), built once and then cached in CompoundSlot16021.
		/// </summary>
		public Flowable ForwardFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot16021 == null) ? (AtomConstants.CompoundSlot16021 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer335Atom, Compound.nil))) : AtomConstants.CompoundSlot16021
			, null,  globals);
		}
		public Flowable ForwardSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot6014 == null) ? (AtomConstants.CompoundSlot6014 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer334Atom, Compound.nil))) : AtomConstants.CompoundSlot6014
			, null,  globals);
		}
		public Flowable ForwardThird(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot16009 == null) ? (AtomConstants.CompoundSlot16009 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer333Atom, Compound.nil))) : AtomConstants.CompoundSlot16009
			, null,  globals);
		}
		/// <summary>
		/// Last helper of this class: Integer332Atom, cached in CompoundSlot6004, reached when
		/// closureid is 0.
		/// </summary>
		public Flowable ForwardFourth(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot6004 == null) ? (AtomConstants.CompoundSlot6004 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer332Atom, Compound.nil))) : AtomConstants.CompoundSlot6004
			, null,  globals);
		}
	}

	/// <summary>
	/// Third variant of the same pattern; ids 3 down to 0 call ReplayFirst through ReplayFourth
	/// with Integer331Atom down to Integer328Atom.
	/// </summary>
	[System.Serializable()]
	public class TertiaryStreamClosure : ClosureAtom
	{
		public int closureid = 0;
		public TertiaryStreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Identical branching to the other two classes; only the Replay helpers differ.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable oStream = null;
			if (this.closureid == 3)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ReplayFirst(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 2)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ReplaySecond(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 1)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ReplayThird(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			if (this.closureid == 0)
			{
				if (args == Compound.nil)
				{
					oStream = PairFrame.nil;
					retval =
						ReplayFourth(env.adjoin((Frame)oStream.getHead()),  
						globals);
				}
				else
				{
					oStream = KStream.theEmptyStream;
				}
			}
			// Same exp rules as the other classes: nil symbol to empty stream, other symbols
			// returned, anything else throws.
			if (oStream == KStream.theEmptyStream)
			{
				if (exp == SymbolTable4.NilSymbol)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id, so it dispatches to the same Replay helper.
			return new TertiaryStreamClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Applies the procedure under ProcedureVariable to (EmptyStringAtom Integer331Atom),
		/// cached in CompoundSlot15999 after the first call.
		/// </summary>
		public Flowable ReplayFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot15999 == null) ? (AtomConstants.CompoundSlot15999 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer331Atom, Compound.nil))) : AtomConstants.CompoundSlot15999
			, null,  globals);
		}
		public Flowable ReplaySecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot5992 == null) ? (AtomConstants.CompoundSlot5992 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer330Atom, Compound.nil))) : AtomConstants.CompoundSlot5992
			, null,  globals);
		}
		public Flowable ReplayThird(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot15987 == null) ? (AtomConstants.CompoundSlot15987 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer329Atom, Compound.nil))) : AtomConstants.CompoundSlot15987
			, null,  globals);
		}
		/// <summary>
		/// Reached for closureid 0; uses Integer328Atom, cached in CompoundSlot5982.
		/// </summary>
		public Flowable ReplayFourth(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable4.ProcedureVariable).apply(
			(AtomConstants.CompoundSlot5982 == null) ? (AtomConstants.CompoundSlot5982 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer328Atom, Compound.nil))) : AtomConstants.CompoundSlot5982
			, null,  globals);
		}
	}
}
