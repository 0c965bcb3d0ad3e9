/*
 * Three closure atom classes each use their closureid to pick one of four methods. Each method
 * calls the procedure bound in the environment with a fixed two-element argument list. apply runs
 * the chosen method only when the call received no arguments, first extending the closure's
 * environment with the head of PairFrame.nil. When arguments are present, apply returns the empty
 * stream if exp is the nil symbol, returns exp itself if it is any other symbol, and otherwise
 * throws OutOfTheLanguageException. The argument lists are built on first use into shared
 * AtomConstants slots, and getcopy binds the same id to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures5
{
    #region b0
	/// <summary>
	/// Maps closureid 3, 2, 1 and 0 to ApplyFirstSecond, ApplySecondFirst, ApplyFirstThird and
	/// ApplyThirdFirst.
	/// </summary>
	[Serializable]
	public class PairAccessAtomA : ClosureAtom
	{
		/// <summary>
		/// Read only by the switch in apply; values other than 0 to 3 match no case.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public PairAccessAtomA(int cid, Environment env, Globals globals)
			: base(env)
		{ closureid=cid; }

		public Flowable ApplyFirstSecond(Environment env, Globals globals)
		{
				// env here is the environment apply built with adjoin, not the closure's own env
				// field.
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				// Built once and then reused by every later call on any instance, since the slot
				// is a shared field rather than per-object state.
				if (AtomConstants.CompoundSlot15779 == null)
					AtomConstants.CompoundSlot15779 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer291Atom, Compound.nil));
				// The argument list is (EmptyStringAtom Integer291Atom), and null is passed as the
				// expression.
				return procedure.apply(AtomConstants.CompoundSlot15779, null, globals);
		}
		public Flowable ApplySecondFirst(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5772 == null)
					AtomConstants.CompoundSlot5772 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer290Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5772, null, globals);
		}
		public Flowable ApplyFirstThird(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot15767 == null)
					AtomConstants.CompoundSlot15767 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer289Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot15767, null, globals);
		}
		public Flowable ApplyThirdFirst(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5762 == null)
					AtomConstants.CompoundSlot5762 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer288Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5762, null, globals);
		}

		/// <summary>
		/// Example: closureid 2 with args equal to Compound.nil sets r2 to PairFrame.nil, adjoins
		/// its head to env, and returns what ApplySecondFirst yields, the procedure applied to
		/// (EmptyStringAtom Integer290Atom).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{/*Apply start*/
			// r holds the result. r2 records the path taken: PairFrame.nil if a method ran,
			// theEmptyStream if arguments were supplied, and null if closureid matched no case.
			Flowable r = null;Flowable r2 = null;
			switch (closureid) {
				case 3:
					// This is a reference comparison, so only the shared empty list counts as a
					// call with no arguments.
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						// The cast assumes the head of PairFrame.nil is a Frame; the extended
						// environment is what the called method searches for the procedure.
						r = ApplyFirstSecond(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 2:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplySecondFirst(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 1:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFirstThird(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 0:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyThirdFirst(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
			}
			// This runs only for calls with arguments. exp decides the result, because the closure
			// itself produces nothing in that case.
			if (r2==KStream.theEmptyStream)	{
				if (exp==SymbolTable4.NilSymbol) r = KStream.theEmptyStream;
				else if (exp is SymbolAtom) { r = exp; }
				else throw new OutOfTheLanguageException(exp);
			}
			// If closureid is outside 0 to 3, neither branch assigns r, so null is returned.
			return r;
		}/*Apply end*/

		/// <summary>
		/// Keeps the same closureid so the copy dispatches to the same method under the new
		/// environment. globals is passed as null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairAccessAtomA(closureid, env, null);
		}
	}

	#endregion
	#region b1
	/// <summary>
	/// Same dispatch scheme as PairAccessAtomA, with ids 3 to 0 mapped to ApplyFirstFourth,
	/// ApplyFourthFirst, ApplySecondThird and ApplyThirdSecond.
	/// </summary>
	[Serializable]
	public class PairAccessAtomB : ClosureAtom
	{
		public int closureid=0;

		public PairAccessAtomB(int cid, Environment env, Globals globals)
			: base(env)
		{ closureid=cid; }

		/// <summary>
		/// Applies the looked-up procedure to (EmptyStringAtom Integer287Atom), caching that list
		/// in CompoundSlot15757 on the first call.
		/// </summary>
		public Flowable ApplyFirstFourth(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				// The null check makes the construction happen once; later calls reuse the same
				// Compound.
				if (AtomConstants.CompoundSlot15757 == null)
					AtomConstants.CompoundSlot15757 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer287Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot15757, null, globals);
		}
		public Flowable ApplyFourthFirst(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5750 == null)
					AtomConstants.CompoundSlot5750 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer286Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5750, null, globals);
		}
		public Flowable ApplySecondThird(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot15745 == null)
					AtomConstants.CompoundSlot15745 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer285Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot15745, null, globals);
		}
		public Flowable ApplyThirdSecond(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5740 == null)
					AtomConstants.CompoundSlot5740 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer284Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5740, null, globals);
		}

		/// <summary>
		/// Follows the same rules as PairAccessAtomA.apply: only a call with no arguments runs a
		/// method, and a call with arguments falls back on exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{/*Apply start*/
			Flowable r = null;Flowable r2 = null;
			switch (closureid) {
				case 3:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFirstFourth(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 2:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFourthFirst(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 1:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplySecondThird(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 0:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyThirdSecond(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
			}
			// A symbol exp is returned unchanged, the nil symbol becomes the empty stream, and any
			// other expression throws.
			if (r2==KStream.theEmptyStream)	{
				if (exp==SymbolTable4.NilSymbol) r = KStream.theEmptyStream;
				else if (exp is SymbolAtom) { r = exp; }
				else throw new OutOfTheLanguageException(exp);
			}
			return r;
		}/*Apply end*/

		/// <summary>
		/// Returns a new PairAccessAtomB with the same closureid bound to env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairAccessAtomB(closureid, env, null);
		}
	}

	#endregion
	#region b2
	/// <summary>
	/// Same dispatch scheme again, with ids 3 to 0 mapped to ApplyFirstFifth, ApplyFifthFirst,
	/// ApplySecondFourth and ApplyFourthSecond.
	/// </summary>
	[Serializable]
	public class PairAccessAtomC : ClosureAtom
	{
		public int closureid=0;

		public PairAccessAtomC(int cid, Environment env, Globals globals)
			: base(env)
		{ closureid=cid; }

		/// <summary>
		/// Applies the procedure found in env to (EmptyStringAtom Integer283Atom), building that
		/// list in CompoundSlot15735 on first use.
		/// </summary>
		public Flowable ApplyFirstFifth(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot15735 == null)
					AtomConstants.CompoundSlot15735 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer283Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot15735, null, globals);
		}
		public Flowable ApplyFifthFirst(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5728 == null)
					AtomConstants.CompoundSlot5728 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer282Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5728, null, globals);
		}
		public Flowable ApplySecondFourth(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot15723 == null)
					AtomConstants.CompoundSlot15723 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer281Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot15723, null, globals);
		}
		/// <summary>
		/// For closureid 0: the list is (EmptyStringAtom Integer280Atom), cached in
		/// CompoundSlot5718.
		/// </summary>
		public Flowable ApplyFourthSecond(Environment env, Globals globals)
		{
				Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
				if (AtomConstants.CompoundSlot5718 == null)
					AtomConstants.CompoundSlot5718 = new Compound(AtomConstants.EmptyStringAtom, new Compound( AtomConstants.Integer280Atom, Compound.nil));
				return procedure.apply(AtomConstants.CompoundSlot5718, null, globals);
		}

		/// <summary>
		/// Example: closureid 1 with no arguments calls ApplySecondFourth, which applies the
		/// procedure to (EmptyStringAtom Integer281Atom).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{/*Apply start*/
			Flowable r = null;Flowable r2 = null;
			switch (closureid) {
				case 3:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFirstFifth(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 2:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFifthFirst(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 1:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplySecondFourth(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
				case 0:
					if (args==Compound.nil)	{
						r2= PairFrame.nil;
						r = ApplyFourthSecond(env.adjoin((Frame)r2.getHead()), globals);
					} else r2= KStream.theEmptyStream;
					break;
			}
			// Reached only when arguments were supplied. With exp equal to the nil symbol the
			// result is the empty stream.
			if (r2==KStream.theEmptyStream)	{
				if (exp==SymbolTable4.NilSymbol) r = KStream.theEmptyStream;
				else if (exp is SymbolAtom) { r = exp; }
				else throw new OutOfTheLanguageException(exp);
			}
			return r;
		}/*Apply end*/

		/// <summary>
		/// Returns a new PairAccessAtomC with the same closureid bound to env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairAccessAtomC(closureid, env, null);
		}
	}


	#endregion
}
