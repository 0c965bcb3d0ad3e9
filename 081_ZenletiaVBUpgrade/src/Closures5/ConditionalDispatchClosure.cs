/*
 * Four closure types let the Kablok evaluator run a fixed, argument-less body chosen by closureid.
 * When apply receives Compound.nil, it adjoins the head of PairFrame.nil to the captured
 * environment and hands that environment to one EvaluateOperand method. That method looks up the
 * procedure bound to SymbolTable4.ProcedureVariable and applies it to a two-element list: the
 * empty-string atom followed by an integer atom. Each list is built once and kept in a static
 * AtomConstants slot, so all instances share it. When arguments are supplied, apply classifies exp
 * instead.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures5 {
	
	/// <summary>
	/// Holds four bodies keyed by closureid, mapped in reverse letter order: 3 runs
	/// EvaluateOperandI, 2 runs J, 1 runs K and 0 runs L. Adding a body means adding both a case
	/// and a method.
	/// </summary>
	[System.Serializable]
	public class ConditionalDispatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Set by the constructor and carried over by getcopy. A value outside 0 to 3 matches no
		/// case, leaves newarg null and makes apply return null whatever the arguments.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals parameter is accepted but not stored; only cid and env are kept, env through
		/// the base constructor.
		/// </summary>
		public ConditionalDispatchClosure(int cid, Environment env, Globals globals):base(env) { closureid = cid;}
		/// <summary>
		/// With Compound.nil the closure takes its zero-argument path and returns whatever the
		/// looked-up procedure returns; otherwise it only inspects exp.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp,Globals globals) {
			Flowable result=null;
			Flowable newarg=null;
			switch (closureid) {
				case 3:
					// newarg is set to PairFrame.nil rather than left null, which keeps the
					// theEmptyStream check below false, so a body result is never overwritten.
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandI(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandJ(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandK(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandL(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
			}
			// newarg doubles as the branch marker: it is theEmptyStream only when args was not nil, so
			// this block runs just for calls with arguments, and an unknown closureid leaves newarg
			// null and returns null.
			if(newarg==KStream.theEmptyStream) {
				// Example: exp equal to NilSymbol yields theEmptyStream; any other SymbolAtom is
				// returned unchanged; anything else raises OutOfTheLanguageException carrying exp.
				if(exp == SymbolTable4.NilSymbol) result=KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result=exp; //Name case
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// The env parameter shadows the field, so the lookup sees the environment returned by
		/// adjoin in apply, not the captured one.
		/// </summary>
		public Flowable EvaluateOperandL(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			// The list (EmptyStringAtom Integer460Atom) is created on the first call and stored in
			// a static slot, so later calls from any instance pass the same Compound object.
			// Setting the slot back to null forces a rebuild.
			if(AtomConstants.CompoundSlot6708 != null) c1=AtomConstants.CompoundSlot6708;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer460Atom, Compound.nil));
				AtomConstants.CompoundSlot6708=c1;
			}
			// exp is passed as null; the procedure's result goes back to apply unchanged.
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Same steps as EvaluateOperandL, using CompoundSlot16713 and Integer461Atom; reached from
		/// case 1.
		/// </summary>
		public Flowable EvaluateOperandK(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16713 != null) c1=AtomConstants.CompoundSlot16713;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer461Atom, Compound.nil));
				AtomConstants.CompoundSlot16713=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Same steps as EvaluateOperandL, using CompoundSlot6718 and Integer462Atom; reached from
		/// case 2.
		/// </summary>
		public Flowable EvaluateOperandJ(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6718 != null) c1=AtomConstants.CompoundSlot6718;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer462Atom, Compound.nil));
				AtomConstants.CompoundSlot6718=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Same steps as EvaluateOperandL, using CompoundSlot16725 and Integer463Atom; reached from
		/// case 3.
		/// </summary>
		public Flowable EvaluateOperandI(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16725 != null) c1=AtomConstants.CompoundSlot16725;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer463Atom, Compound.nil));
				AtomConstants.CompoundSlot16725=c1;
			}
			return f1.apply(c1,null,globals);
		}

			
		/// <summary>
		/// Rebinds the same body to another environment: the copy keeps closureid and takes the
		/// given env. Null globals are passed because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ConditionalDispatchClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same shape as ConditionalDispatchClosure, with bodies E to H: 3 runs E, 2 runs F, 1 runs G
	/// and 0 runs H.
	/// </summary>
	[System.Serializable]
	public class ChainedDispatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid=0;
		public ChainedDispatchClosure(int cid, Environment env, Globals globals):base(env) { closureid = cid;}
		/// <summary>
		/// Follows the same rules as ConditionalDispatchClosure.apply: nil args run a body, other
		/// args classify exp, and an unknown closureid returns null.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp,Globals globals) {
			Flowable result=null;
			Flowable newarg=null;
			switch (closureid) {
				case 3:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandE(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandF(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandG(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandH(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
			}
			// Runs only when args was not nil; see the matching rule in
			// ConditionalDispatchClosure.apply.
			if(newarg==KStream.theEmptyStream) {
				if(exp == SymbolTable4.NilSymbol) result=KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result=exp; //Name case
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Reached from case 0. Builds or reuses the list in CompoundSlot6730 with Integer464Atom
		/// and applies the procedure bound in the adjoined env.
		/// </summary>
		public Flowable EvaluateOperandH(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6730 != null) c1=AtomConstants.CompoundSlot6730;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer464Atom, Compound.nil));
				AtomConstants.CompoundSlot6730=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 1; uses CompoundSlot16735 and Integer465Atom.
		/// </summary>
		public Flowable EvaluateOperandG(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16735 != null) c1=AtomConstants.CompoundSlot16735;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer465Atom, Compound.nil));
				AtomConstants.CompoundSlot16735=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 2; uses CompoundSlot6740 and Integer466Atom.
		/// </summary>
		public Flowable EvaluateOperandF(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6740 != null) c1=AtomConstants.CompoundSlot6740;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer466Atom, Compound.nil));
				AtomConstants.CompoundSlot6740=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 3; uses CompoundSlot16747 and Integer467Atom.
		/// </summary>
		public Flowable EvaluateOperandE(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16747 != null) c1=AtomConstants.CompoundSlot16747;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer467Atom, Compound.nil));
				AtomConstants.CompoundSlot16747=c1;
			}
			return f1.apply(c1,null,globals);
		}

			
		/// <summary>
		/// Copies keep closureid, so a copied closure runs the same body in the new env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ChainedDispatchClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same shape again, with bodies A to D: 3 runs A, 2 runs B, 1 runs C and 0 runs D.
	/// </summary>
	[System.Serializable]
	public class DispatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid=0;
		public DispatchClosure(int cid, Environment env, Globals globals):base(env) { closureid = cid;}
		/// <summary>
		/// Same dispatch and exp rules as the other apply methods in this namespace.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp,Globals globals) {
			Flowable result=null;
			Flowable newarg=null;
			switch (closureid) {
				case 3:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandA(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 2:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandB(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 1:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandC(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateOperandD(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
			}
			// Runs only when args was not nil; see the matching rule in
			// ConditionalDispatchClosure.apply.
			if(newarg==KStream.theEmptyStream) {
				if(exp == SymbolTable4.NilSymbol) result=KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result=exp; //Name case
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Reached from case 0; uses CompoundSlot6752 and Integer468Atom. Each slot is distinct
		/// from every other slot here, so the bodies never share a cached list.
		/// </summary>
		public Flowable EvaluateOperandD(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6752 != null) c1=AtomConstants.CompoundSlot6752;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer468Atom, Compound.nil));
				AtomConstants.CompoundSlot6752=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 1; uses CompoundSlot16757 and Integer469Atom.
		/// </summary>
		public Flowable EvaluateOperandC(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16757 != null) c1=AtomConstants.CompoundSlot16757;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer469Atom, Compound.nil));
				AtomConstants.CompoundSlot16757=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 2; uses CompoundSlot6762 and Integer470Atom.
		/// </summary>
		public Flowable EvaluateOperandB(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6762 != null) c1=AtomConstants.CompoundSlot6762;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer470Atom, Compound.nil));
				AtomConstants.CompoundSlot6762=c1;
			}
			return f1.apply(c1,null,globals);
		}

		/// <summary>
		/// Reached from case 3; uses CompoundSlot16769 and Integer471Atom.
		/// </summary>
		public Flowable EvaluateOperandA(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot16769 != null) c1=AtomConstants.CompoundSlot16769;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer471Atom, Compound.nil));
				AtomConstants.CompoundSlot16769=c1;
			}
			return f1.apply(c1,null,globals);
		}

			
		/// <summary>
		/// Copies keep closureid and take the new env; globals is not needed by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new DispatchClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Only closureid 0 has a body here, so any other id makes apply return null, with or without
	/// arguments.
	/// </summary>
	[System.Serializable]
	public class SingleStepClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid=0;
		public SingleStepClosure(int cid, Environment env, Globals globals):base(env) { closureid = cid;}
		/// <summary>
		/// For closureid 0 with nil args, returns the body's result; with other args, returns
		/// theEmptyStream for NilSymbol, exp itself for other symbols, or throws.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp,Globals globals) {
			Flowable result=null;
			Flowable newarg=null;
			switch (closureid) {
				case 0:
					if(args == Compound.nil) {newarg=PairFrame.nil; result=EvaluateCachedOperands(env.adjoin(newarg.getHead()),globals);}
					else newarg=KStream.theEmptyStream;
					break;
			}
			// Runs only when args was not nil; see the matching rule in
			// ConditionalDispatchClosure.apply.
			if(newarg==KStream.theEmptyStream) {
				if(exp == SymbolTable4.NilSymbol) result=KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result=exp; //Name case
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Builds or reuses the list in CompoundSlot6774 with Integer472Atom, then applies the
		/// procedure looked up in the adjoined env.
		/// </summary>
		public Flowable EvaluateCachedOperands(Environment env,Globals globals) {
			Flowable f1=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound c1;
			if(AtomConstants.CompoundSlot6774 != null) c1=AtomConstants.CompoundSlot6774;
			else {
				c1=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer472Atom, Compound.nil));
				AtomConstants.CompoundSlot6774=c1;
			}
			return f1.apply(c1,null,globals);
		}

			
		/// <summary>
		/// Copies keep closureid 0 and run the same body in the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SingleStepClosure(closureid, env, null);
		}
	}
	
}
