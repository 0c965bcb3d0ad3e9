/*
 * Implements a closure whose behavior depends on closureid, with four cases numbered 0 to 3. When
 * apply gets an empty argument list, it extends the captured environment with the head of
 * PairFrame.nil. It then runs the matching RunCase method, which looks up
 * SymbolTable4.ProcedureVariable and applies that procedure to a fixed two-element list. Each list
 * is built once and kept in an AtomConstants slot, so later calls reuse it. A non-empty argument
 * list goes instead to a check on exp that returns the empty stream, returns exp itself, or
 * throws.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	[System.Serializable()]
	public class BindingClosureAtomA : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 of apply. env already carries the added frame, so ProcedureVariable is resolved
		/// from that frame outward. The procedure receives (EmptyStringAtom Integer303Atom) and a
		/// null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseThreeA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15845;
			// The list is built lazily. The first call finds the slot null, builds the list and
			// stores it. Every later call, from any instance, reuses that same Compound.
			if(callArgs == null)
			{
				// Two nested Compound nodes ending in Compound.nil form a proper two-element list,
				// with the string atom first and the integer atom second.
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer303Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15845 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 2 has the same shape, using CompoundSlot5838 and Integer302Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseTwoA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5838;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer302Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5838 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 1 passes (EmptyStringAtom Integer301Atom), cached in CompoundSlot15833.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseOneA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15833;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer301Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15833 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 0 passes (EmptyStringAtom Integer300Atom), cached in CompoundSlot5828.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseZeroA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5828;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer300Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5828 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Selects the case that apply runs. Only 0 to 3 are handled, and getcopy carries the value
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		
		#region Constructors
		/// <summary>
		/// globals is not stored: only the environment goes to the base ClosureAtom, and cid goes
		/// into closureid.
		/// </summary>
		public BindingClosureAtomA(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){ 
			closureid = cid;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Example: with closureid 2 and args equal to Compound.nil, the result is what the
		/// procedure bound to ProcedureVariable returns for (EmptyStringAtom Integer302Atom). With
		/// a non-empty args and a SymbolAtom exp, exp itself comes back. An id outside 0 to 3
		/// matches no case, leaves res and cls null, and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// cls records the path taken: PairFrame.nil when the case body ran,
			// KStream.theEmptyStream when the argument list was not empty.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cls = null;
			switch(closureid){
				case 3:
				// Only an argument list equal to Compound.nil enters the case body. Any other list
				// is routed to the exp check below.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The head of PairFrame.nil is cast to Frame through object and adjoined to
					// env, so RunCaseThreeA sees the captured environment plus that frame. If the
					// head is not a Frame, the cast throws InvalidCastException.
					res = RunCaseThreeA( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 2:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseTwoA( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 1:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseOneA( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 0:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseZeroA( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			
			// The object casts make this a reference comparison. On this path, exp equal to
			// SymbolTable4.NilSymbol yields the empty stream, any other SymbolAtom is returned
			// unchanged, and anything else raises OutOfTheLanguageException carrying exp.
			if((object)cls == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((object)exp == (object)SymbolTable4.NilSymbol)
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					res = exp;
				}else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return res;
		}
		/**
		 * Gets the clon for this function
		 **/
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){ 
			// The copy keeps closureid but is bound to the environment passed in. null is given
			// for globals, which the constructor does not keep.
			return new BindingClosureAtomA(closureid, env, null);
		}
		#endregion
	}
}
