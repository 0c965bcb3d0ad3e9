/*
 * A third closure class of the same pattern, differing from the other two only in its integer
 * atoms, Integer343Atom down to Integer340Atom, and in its cache slots. apply lets a body run only
 * for an empty argument list. It then extends the captured environment with PairFrame.nil's head
 * as a frame and calls the Evaluate method chosen by closureid. That method fetches the
 * ProcedureVariable binding and applies it to a cached two-element list; otherwise the outcome
 * depends only on exp.
 */
using System;
namespace Zenletia.VBUpgrade.Closures5
{
	[Serializable()]
	public class ThirdFrameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs for closureid 3; the procedure's result becomes apply's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			// Lazy cache in a shared static field: the first call fills it, and later calls from
			// any ThirdFrameClosure reuse the same list object.
			if (AtomConstants.CompoundSlot16065 != null) myargs = AtomConstants.CompoundSlot16065;
			else
			{
				// The second element is the integer atom, and the list ends in Compound.nil, so it
				// has exactly two elements.
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer343Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16065 = myargs;
			}
			// The null second argument fills the exp slot of apply.
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 2; Integer342Atom in CompoundSlot6058.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6058 != null) myargs = AtomConstants.CompoundSlot6058;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer342Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6058 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 1; Integer341Atom in CompoundSlot16053.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot16053 != null) myargs = AtomConstants.CompoundSlot16053;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer341Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot16053 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		/// <summary>
		/// closureid 0; Integer340Atom in CompoundSlot6048.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound myargs;
			if (AtomConstants.CompoundSlot6048 != null) myargs = AtomConstants.CompoundSlot6048;
			else
			{
				myargs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer340Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot6048 = myargs;
			}
			return proc.apply(myargs, null, globals);
		}//end of function
		
		
		/// <summary>
		/// Only 0 through 3 select a body; the constructor sets it and getcopy reuses it.
		/// </summary>
		public int closureid = (int) (0);
		public ThirdFrameClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfxResult = null;
			
			// Example: closureid 2 with Compound.nil as args runs EvaluateThirdTail and returns
			// its value; with one or more arguments it returns exp or the empty stream, or throws.
			switch(closureid)
			{
				case (int) (3):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The cast to Frame throws InvalidCastException if PairFrame.nil's head is not
					// a Frame; the body's lookup uses the adjoined environment.
					retValue = EvaluateThirdHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					// When arguments are given, the body is skipped and the exp check below
					// decides the result.
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (2):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateThirdTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (1):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateThirdRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}
				case (int) (0):
				{if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retValue = EvaluateThirdLast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) sfxResult.getHead()), globals);
				}
				else
				{
					sfxResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}break;}}
			// Skipped after a body ran, since sfxResult is then PairFrame.nil, and also when no
			// case matched, since it is then null.
			if (sfxResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// Checked ahead of the SymbolAtom test, so NilSymbol maps to the empty stream even if
			// it is a symbol.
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
				// Reached for any exp that is neither NilSymbol nor a SymbolAtom.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}
		return retValue;
		}//end of apply
		
		/// <summary>
		/// New closure with the same closureid over the given environment; globals is passed as
		/// null and the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ThirdFrameClosure(closureid, env, null);
		}
	}//end of class ThirdFrameClosure
}
