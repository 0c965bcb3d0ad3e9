/*
 * Implements a closure that picks one of four helper methods from its closureid, with 3, 2, 1 and
 * 0 mapping to EvaluateOperatorE, F, G and H. A call with the empty argument list runs the helper.
 * The helper adjoins the head of PairFrame.nil to the closure's environment, looks up
 * SymbolTable4.ProcedureVariable and applies it to a two-element list cached in a static
 * AtomConstants slot. A call with arguments bypasses the helper and resolves exp instead:
 * NilSymbol gives the empty stream, another SymbolAtom is returned as is, and anything else raises
 * OutOfTheLanguageException.
 */
using System;using System.Collections.Generic;using System.Collections;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime; namespace Zenletia.VBUpgrade.Closures5 {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// Per-instance state is only closureid and the inherited environment; getcopy copies just these,
/// so an added field would be lost in copies unless passed there too.
/// </summary>
[Serializable()]
public class BinaryDispatchClosureB: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Used for closureid 3: it applies the procedure found under SymbolTable4.ProcedureVariable to
	/// (EmptyStringAtom, Integer227Atom) and returns whatever that apply yields; F, G and H follow
	/// the same steps with their own atom and slot.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorE(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Looked up afresh on each call, so rebinding the variable between calls changes which
		// procedure runs.
		var vA3645 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3646;
		// CompoundSlot15427 is filled on the first call and reused afterwards, so every call
		// shares one list object and any change the callee makes to it persists.
		if(AtomConstants.CompoundSlot15427 != null) vA3646 = AtomConstants.CompoundSlot15427;
		else {
			// The outer Compound carries EmptyStringAtom and links to an inner Compound carrying
			// Integer227Atom, terminated by Compound.nil.
			vA3646 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer227Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15427 = vA3646;
		}
		// exp is given as null to the callee.
		return vA3645.apply(vA3646, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorF(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3647 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3648;
		if(AtomConstants.CompoundSlot5420 != null) vA3648 = AtomConstants.CompoundSlot5420;
		else {
			vA3648 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer226Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5420 = vA3648;
		}
		return vA3647.apply(vA3648, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorG(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3649 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3650;
		if(AtomConstants.CompoundSlot15415 != null) vA3650 = AtomConstants.CompoundSlot15415;
		else {
			vA3650 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer225Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15415 = vA3650;
		}
		return vA3649.apply(vA3650, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorH(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3651 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3652;
		if(AtomConstants.CompoundSlot5410 != null) vA3652 = AtomConstants.CompoundSlot5410;
		else {
			vA3652 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer224Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5410 = vA3652;
		}
		return vA3651.apply(vA3652, null, globals);
	}
	/// <summary>
	/// Drives the switch in apply; any value outside 0 to 3 selects nothing.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env is handed to the base; globals goes unused, so getcopy passes null for it.
	/// </summary>
	public BinaryDispatchClosureB(
		int cid,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Example: closureid 0 with args equal to Compound.nil returns EvaluateOperatorH's result;
	/// closureid 0 with a non-empty list and exp a SymbolAtom returns exp; an unknown closureid
	/// returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = null;
		switch(closureid) {
		case 3:
			// A helper runs only for the empty argument list Compound.nil; any other list counts
			// as an unhandled call.
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// getHead's value is cast to Frame and adjoined to the environment, producing the
		// environment in which the helper finds its procedure.
		retorno = EvaluateOperatorE(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		// theEmptyStream in call is the signal that sends control to the exp handling after the
		// switch.
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 2:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorF(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 1:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorG(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 0:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorH(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		}
		// Entered only after a known closureid saw a non-empty argument list; with an unknown id
		// call is still null and this is skipped.
		if (call == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Checking NilSymbol first maps it to the empty stream before the SymbolAtom branch
			// could return it unchanged.
			if (exp == SymbolTable4.NilSymbol) {
		retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (exp is   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
		retorno = exp;
			} else {
		// Every other kind of exp ends the call with this exception.
		throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		// This is the helper's result, the fallback's value, or null if no case matched.
		return retorno;
	}
	/// <summary>
	/// The copy shares closureid but is bound to the given environment, so the same helper runs but
	/// resolves the procedure from that environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new BinaryDispatchClosureB(closureid, env, null);
	}
}
}
