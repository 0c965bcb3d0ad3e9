/*
 * Mirrors the first closure class with a second set of integer atoms and cache slots. closureid 3,
 * 2, 1 and 0 route a call with no arguments to EvaluateSecondHead, Tail, Rest and Last. Each of
 * these applies the environment's ProcedureVariable binding to the list of EmptyStringAtom and one
 * of Integer347Atom down to Integer344Atom. The lists live in static AtomConstants fields that are
 * shared across all instances and built on first use. A call with arguments is resolved from exp
 * alone: the empty stream for NilSymbol, the symbol itself, or an OutOfTheLanguageException.
 */
using System;
namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Binary serialization covers closureid and the base state; the cached lists are static fields
	/// and travel with no instance.
	/// </summary>
	[Serializable()]
	public class SecondFrameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Called only from apply for closureid 3, after the empty-argument check; env is already
		/// extended by the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			// A null slot means the list has not been built yet; once set it is never rebuilt, so
			// the atoms in it are fixed from the first call on.
			if (AtomConstants.CompoundSlot16087 != null) myargs = AtomConstants.CompoundSlot16087;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer347Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16087 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 2; pairs Integer346Atom with slot CompoundSlot6080.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6080 != null) myargs = AtomConstants.CompoundSlot6080;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer346Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6080 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 1; Integer345Atom, slot CompoundSlot16075.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot16075 != null) myargs = AtomConstants.CompoundSlot16075;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer345Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16075 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 0; Integer344Atom, slot CompoundSlot6070.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6070 != null) myargs = AtomConstants.CompoundSlot6070;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer344Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6070 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		
		public int closureid = (int) (0);
		/// <summary>
		/// env goes to the ClosureAtom base constructor, and apply reads the inherited env; globals
		/// is not kept.
		/// </summary>
		public SecondFrameClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			// Tracks the switch outcome: PairFrame.nil after a body ran, the empty stream when
			// arguments were given, and null when no case matched.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfxResult = null;
			
			switch(closureid)
			{
				case (int) (3):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The lookup inside the body sees the environment extended by this frame, not
					// the captured one alone.
					retValue = EvaluateSecondHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					// Non-empty args never reach the body; this marker sends control to the exp
					// check after the switch.
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (2):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateSecondTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (1):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateSecondRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (0):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateSecondLast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}}
			// Example: closureid 0 called with one argument and exp equal to NilSymbol skips
			// EvaluateSecondLast and returns the empty stream.
			if (sfxResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			if (exp == SymbolTable4.NilSymbol)
			{
				retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				// A symbol in exp is returned as the result.
				retValue = exp;
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}
		// Null when closureid matched no case, since neither local was set.
		return retValue;
		}//end of apply
		
		/// <summary>
		/// Copies keep closureid but take the new environment; the null globals is never stored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SecondFrameClosure(closureid, env, null);
		}
	}//end of class SecondFrameClosure
}
