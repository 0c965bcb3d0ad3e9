/*
 * Implements a closure that runs one of four cases, selected by closureid, when applied with no
 * arguments. Each case adjoins the head of PairFrame.nil to the captured environment and resolves
 * SymbolTable4.ProcedureVariable there. It then applies that procedure to a two-element list of
 * EmptyStringAtom and an integer atom. The lists are cached in AtomConstants slots after their
 * first build. With arguments present, apply answers from exp instead: the empty stream for
 * NilSymbol, exp for any other symbol, otherwise an OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	[System.Serializable()]
	public class BindingClosureAtomC : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 of apply. It calls the procedure bound to ProcedureVariable with (EmptyStringAtom
		/// Integer295Atom) and a null exp, returning whatever that procedure returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseThreeC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15801;
			// Building only when the slot is null means the list is allocated once. Every later
			// call, from any instance, passes the same Compound.
			if(callArgs == null)
			{
				// Two Compound nodes chained to Compound.nil make a proper list: EmptyStringAtom,
				// then Integer295Atom.
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer295Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15801 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 2 follows the same steps with CompoundSlot5794 and Integer294Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseTwoC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5794;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer294Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5794 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 1 passes (EmptyStringAtom Integer293Atom), cached in CompoundSlot15789.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseOneC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot15789;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer293Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot15789 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case 0 passes (EmptyStringAtom Integer292Atom), cached in CompoundSlot5784.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCaseZeroC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = AtomConstants.CompoundSlot5784;
			if(callArgs == null)
			{
				callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Integer292Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5784 = callArgs;
			}
			return proc.apply(callArgs, null, globals);
		}
		
		/// <summary>
		/// Case selector read by apply's switch. The four handled values are 0 to 3, and the field
		/// defaults to 0 until the constructor sets it.
		/// </summary>
		public int closureid = 0;
		
		#region Constructors
		/// <summary>
		/// The environment is handed to the base ClosureAtom. globals is accepted but not kept.
		/// </summary>
		public BindingClosureAtomC(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){ 
			closureid = cid;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Example: with closureid 3 and args equal to Compound.nil, the result is the procedure's
		/// answer for (EmptyStringAtom Integer295Atom). With closureid 3 and a non-empty args, a
		/// SymbolAtom exp is returned as is. A closureid outside 0 to 3 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// cls tells the code below whether the argument check failed. It is theEmptyStream
			// only after an else branch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cls = null;
			switch(closureid){
				case 3:
				// The case body runs only for an argument list equal to Compound.nil. Any other
				// list leads to the exp check below.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The frame adjoined to env comes from the head of PairFrame.nil, cast through
					// object to Frame. A head of another type makes the cast throw
					// InvalidCastException.
					res = RunCaseThreeC( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 2:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseTwoC( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 1:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseOneC( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
				case 0:
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cls = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					res = RunCaseZeroC( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cls.getHead()), globals );
				}else
					cls = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			
			// The object casts compare references. exp equal to SymbolTable4.NilSymbol gives
			// KStream.theEmptyStream, any other SymbolAtom is passed back unchanged, and any other
			// value throws OutOfTheLanguageException.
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
			// The copy keeps closureid, so it runs the same case, but captures the environment
			// supplied here. null stands in for globals, which the constructor ignores.
			return new BindingClosureAtomC(closureid, env, null);
		}
		#endregion
	}
}
