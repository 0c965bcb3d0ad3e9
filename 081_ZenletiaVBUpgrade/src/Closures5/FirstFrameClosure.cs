/*
 * Four no-argument closures share this class and are told apart by closureid. apply checks that
 * args is the empty list, adjoins the head of PairFrame.nil as a frame to the captured
 * environment, and runs the matching Evaluate method. Each Evaluate method looks up
 * SymbolTable4.ProcedureVariable in that environment and applies it to a two-element list of
 * EmptyStringAtom and an integer atom, cached in a static AtomConstants slot. When arguments are
 * given, apply falls back to exp: NilSymbol gives the empty stream, other symbols come back
 * unchanged, and anything else throws.
 */
using System;
namespace Zenletia.VBUpgrade.Closures5
{
	[Serializable()]
	public class FirstFrameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			// The list is built on the first call and reused after that, so every call from any
			// instance passes proc the same Compound object; a change proc made to it would reach
			// later calls.
			if (AtomConstants.CompoundSlot16109 != null) myargs = AtomConstants.CompoundSlot16109;
			else
			{
				// Conses EmptyStringAtom onto Integer351Atom onto Compound.nil; the integer atom
				// and the cache slot are all that differ between the four Evaluate methods.
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer351Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16109 = myargs;
			}
			// exp is null here; the procedure's result goes straight back out through apply.
			return proc.apply(myargs, null, globals);
		}//end of function
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6102 != null) myargs = AtomConstants.CompoundSlot6102;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer350Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6102 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot16097 != null) myargs = AtomConstants.CompoundSlot16097;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer349Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16097 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6092 != null) myargs = AtomConstants.CompoundSlot6092;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer348Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6092 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		
		/// <summary>
		/// Chooses the body apply runs; only 0 to 3 have a case, and getcopy carries the value
		/// over.
		/// </summary>
		public int closureid = (int) (0);
		public FirstFrameClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfxResult = null;
			
			// Example: closureid 1 with Compound.nil as args runs EvaluateFirstRest; the same id
			// with non-empty args skips it for the exp check below. An id outside 0 to 3 leaves
			// both locals null, so apply returns null.
			switch(closureid)
			{
				case (int) (3):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// PairFrame.nil's head is cast to Frame, which throws InvalidCastException if
					// it is not one, and is adjoined to the captured environment before the body
					// runs.
					retValue = EvaluateFirstHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (2):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateFirstTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (1):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateFirstRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (0):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateFirstLast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}}
			// Entered only when a case saw non-empty args; a body that ran leaves sfxResult as
			// PairFrame.nil.
			if (sfxResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// NilSymbol is tested before the SymbolAtom check, so it yields the empty stream even
			// if it is itself a symbol.
			if (exp == SymbolTable4.NilSymbol)
			{
				retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				retValue = exp;
			}
			else
			{
				// Anything that is neither NilSymbol nor a SymbolAtom ends evaluation here,
				// carrying exp.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}
		return retValue;
		}//end of apply
		
		/// <summary>
		/// Same closureid bound to a new environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FirstFrameClosure(closureid, env, null);
		}
	}//end of class FirstFrameClosure
}
