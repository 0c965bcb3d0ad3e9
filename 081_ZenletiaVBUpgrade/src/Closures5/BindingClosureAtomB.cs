/*
 * Implements a closure that picks one of four cases, 0 to 3, from closureid. apply runs a case
 * only when the argument list is Compound.nil. It first adjoins the head of PairFrame.nil to the
 * captured environment, then the RunCase method applies the procedure found under
 * SymbolTable4.ProcedureVariable to a constant two-element list. Each list is created on first use
 * and cached in a static AtomConstants slot shared by all instances. Any other argument list makes
 * the result depend on exp: the empty stream, exp itself, or an OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	[System.Serializable()]
	public class BindingClosureAtomB : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 of apply. The procedure is looked up in the environment that apply already
		/// extended, and it is called with (EmptyStringAtom Integer299Atom) and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseThreeB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15823;
			// A null slot means the list has not been built yet. After the first call stores it
			// here, all calls share that one Compound.
			if(callArgs == null)
			{
				// The inner Compound holds the integer atom and ends the list with Compound.nil.
				// The outer Compound puts the string atom in front.
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer299Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15823 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 2 follows the same pattern with CompoundSlot5816 and Integer298Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseTwoB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5816;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer298Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5816 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 1 passes (EmptyStringAtom Integer297Atom), cached in CompoundSlot15811.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseOneB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15811;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer297Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15811 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 0 passes (EmptyStringAtom Integer296Atom), cached in CompoundSlot5806.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseZeroB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5806;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer296Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5806 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Chooses the branch of apply's switch. Values other than 0 to 3 hit no case, and apply
		/// then returns null.
		/// </summary>
		public int closureid = 0;
		
		#region Constructors
		/// <summary>
		/// Only env reaches the base class. The globals parameter is unused here.
		/// </summary>
		public BindingClosureAtomB(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){ 
			closureid = cid;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Example: with closureid 0 and args equal to Compound.nil, the call becomes the
		/// procedure's result for (EmptyStringAtom Integer296Atom). With closureid 0, a non-empty
		/// args and exp equal to SymbolTable4.NilSymbol, the result is KStream.theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// cls is only a marker for the path taken. It stays null when closureid matches no
			// case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cls = null;
			switch(closureid){
				case 3:
				// Only a list equal to Compound.nil means no arguments. Anything else sets the
				// empty-stream marker and skips the RunCase call.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The double cast through object lets the head of PairFrame.nil be treated as
					// a Frame. It fails with InvalidCastException if that head is some other type.
					res = RunCaseThreeB( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 2:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseTwoB( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 1:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseOneB( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 0:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseZeroB( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			
			// Reached when the else branch ran. The result then depends on exp alone: NilSymbol
			// maps to the empty stream, another SymbolAtom is returned unchanged, and any other
			// value throws OutOfTheLanguageException with exp attached.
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
			// Creates the copy bound to the given environment with the same closureid, so it runs
			// the same case. globals is passed as null because the constructor does not keep it.
			return new BindingClosureAtomB(closureid, env, null);
		}
		#endregion
	}
}
