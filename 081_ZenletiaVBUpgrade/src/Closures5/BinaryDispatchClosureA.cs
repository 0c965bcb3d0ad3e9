/*
 * Implements a closure whose behaviour is chosen by an integer closureid, with ids 3, 2, 1 and 0
 * each mapped to one of four helper methods. When apply receives the empty argument list, the
 * chosen helper runs. It extends the closure's environment with the head of PairFrame.nil, looks
 * up SymbolTable4.ProcedureVariable there and applies that value to a fixed two-element list. That
 * list is built once and kept in a static AtomConstants slot. Any other argument list skips the
 * helper and falls back to a check of exp, which yields the empty stream, exp itself or an
 * OutOfTheLanguageException.
 */
using System;using System.Collections.Generic;using System.Collections;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime; namespace Zenletia.VBUpgrade.Closures5 {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// An instance holds only closureid plus the environment kept by ClosureAtom, and getcopy rebuilds
/// it from exactly those two, so any new per-instance field would also have to be copied there.
/// </summary>
[Serializable()]
public class BinaryDispatchClosureA: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Handles closureid 3: the value bound to SymbolTable4.ProcedureVariable is applied to the
	/// list (EmptyStringAtom, Integer231Atom) and its result is returned unchanged; the three
	/// sibling helpers differ only in the integer atom and the cache slot.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorA(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The lookup is repeated on every call, so the procedure used is whatever the passed
		// environment binds at that moment.
		var vA3665 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3666;
		// The list is created on the first call and stored in CompoundSlot15449; every later call
		// passes that same object, so a change made to it by the callee would be seen by all later
		// calls.
		if(AtomConstants.CompoundSlot15449 != null) vA3666 = AtomConstants.CompoundSlot15449;
		else {
			// Two nested Compounds make a two-element list: the outer one holds EmptyStringAtom,
			// the inner one holds Integer231Atom, and Compound.nil ends it.
			vA3666 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer231Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15449 = vA3666;
		}
		// The callee is applied with a null exp.
		return vA3665.apply(vA3666, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorB(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3667 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3668;
		if(AtomConstants.CompoundSlot5442 != null) vA3668 = AtomConstants.CompoundSlot5442;
		else {
			vA3668 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer230Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5442 = vA3668;
		}
		return vA3667.apply(vA3668, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorC(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3669 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3670;
		if(AtomConstants.CompoundSlot15437 != null) vA3670 = AtomConstants.CompoundSlot15437;
		else {
			vA3670 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer229Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15437 = vA3670;
		}
		return vA3669.apply(vA3670, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorD(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3671 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3672;
		if(AtomConstants.CompoundSlot5432 != null) vA3672 = AtomConstants.CompoundSlot5432;
		else {
			vA3672 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer228Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5432 = vA3672;
		}
		return vA3671.apply(vA3672, null, globals);
	}
	/// <summary>
	/// Selects the branch taken in apply; a value other than 0 to 3 matches no case.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not used here; only env reaches the base class, which is why getcopy can pass
	/// null for it.
	/// </summary>
	public BinaryDispatchClosureA(
		int cid,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Example: with closureid 1 and args equal to Compound.nil, EvaluateOperatorC runs and its
	/// result is returned; with closureid 1 and any other args, the helper is skipped and exp
	/// decides the result; with closureid 7, no case matches and null is returned.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = null;
		switch(closureid) {
		case 3:
			// Only the empty argument list reaches a helper, so the closure accepts no arguments.
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The head of PairFrame.nil is cast to Frame and adjoined to the closure's environment,
		// and the helper looks the procedure up in that extended environment.
		retorno = EvaluateOperatorA(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		// Setting call to theEmptyStream is what routes a call that has arguments into the exp
		// check after the switch.
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 2:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorB(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 1:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorC(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 0:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorD(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		}
		// This block runs only when a known closureid got a non-empty argument list; an unknown
		// closureid leaves call null and skips it as well.
		if (call == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// NilSymbol is tested before the general SymbolAtom test, so it becomes the empty
			// stream instead of being returned as itself.
			if (exp == SymbolTable4.NilSymbol) {
		retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (exp is   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
		retorno = exp;
			} else {
		// Reached by any exp that is neither NilSymbol nor a SymbolAtom.
		throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		// This is the helper's result, the fallback's value, or null when closureid matched no
		// case.
		return retorno;
	}
	/// <summary>
	/// The copy keeps closureid, so it dispatches to the same helper, but it looks the procedure up
	/// starting from the new environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new BinaryDispatchClosureA(closureid, env, null);
	}
}
}
