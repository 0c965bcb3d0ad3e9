/*
 * Implements a closure whose closureid selects one of four helpers, with 3, 2, 1 and 0 going to
 * EvaluateOperatorI, J, K and L. Each helper applies the value bound to
 * SymbolTable4.ProcedureVariable to a fixed two-element list that is built lazily and cached in an
 * AtomConstants field. The environment for that lookup is the closure's environment adjoined with
 * the head of PairFrame.nil. apply reaches a helper only for the empty argument list. Otherwise it
 * resolves exp to the empty stream, to exp itself, or throws OutOfTheLanguageException.
 */
using System;using System.Collections.Generic;using System.Collections;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime; namespace Zenletia.VBUpgrade.Closures5 {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// State is limited to closureid and the environment held by ClosureAtom; getcopy reconstructs an
/// instance from those alone.
/// </summary>
[Serializable()]
public class BinaryDispatchClosureC: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Serves closureid 3, applying the procedure under SymbolTable4.ProcedureVariable to
	/// (EmptyStringAtom, Integer223Atom) and returning its result; J, K and L repeat this with a
	/// different integer atom and slot.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorI(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Because the lookup is done on each call rather than stored, the current binding is
		// always the one used.
		var vA3623 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3624;
		// After the first call fills CompoundSlot15405, the same list instance is passed on every
		// call, so any change made to it would carry over.
		if(AtomConstants.CompoundSlot15405 != null) vA3624 = AtomConstants.CompoundSlot15405;
		else {
			// EmptyStringAtom heads the list and Integer223Atom is its second and last element,
			// the inner Compound ending in Compound.nil.
			vA3624 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer223Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15405 = vA3624;
		}
		// No exp is supplied; null is passed.
		return vA3623.apply(vA3624, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorJ(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3625 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3626;
		if(AtomConstants.CompoundSlot5398 != null) vA3626 = AtomConstants.CompoundSlot5398;
		else {
			vA3626 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer222Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5398 = vA3626;
		}
		return vA3625.apply(vA3626, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorK(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3627 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3628;
		if(AtomConstants.CompoundSlot15393 != null) vA3628 = AtomConstants.CompoundSlot15393;
		else {
			vA3628 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer221Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot15393 = vA3628;
		}
		return vA3627.apply(vA3628, null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorL(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		var vA3629 = env.lookupVariable(SymbolTable4.ProcedureVariable);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vA3630;
		if(AtomConstants.CompoundSlot5388 != null) vA3630 = AtomConstants.CompoundSlot5388;
		else {
			vA3630 = new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer220Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			AtomConstants.CompoundSlot5388 = vA3630;
		}
		return vA3629.apply(vA3630, null, globals);
	}
	/// <summary>
	/// Read only by the switch in apply; values other than 0 to 3 fall through every case.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The base constructor receives env only, and globals is ignored, which lets getcopy pass
	/// null.
	/// </summary>
	public BinaryDispatchClosureC(
		int cid,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Example: closureid 2 with args equal to Compound.nil returns EvaluateOperatorJ's result;
	/// closureid 2 with arguments and exp equal to NilSymbol returns theEmptyStream; closureid 4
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
			// Arguments are not accepted: only Compound.nil leads to a helper.
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The head of PairFrame.nil, cast to Frame, is adjoined to the closure's environment, and
		// that extended environment is where the helper looks up its procedure.
		retorno = EvaluateOperatorI(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		// Choosing theEmptyStream here triggers the exp check that follows the switch.
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 2:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorJ(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 1:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorK(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		case 0:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		call = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		retorno = EvaluateOperatorL(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)call.getHead())), globals);
			} else {
		call = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		}
		// Runs only when a matched closureid was given arguments; a closureid with no case leaves
		// call null and bypasses this.
		if (call == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// The NilSymbol test must precede the SymbolAtom test, otherwise NilSymbol would be
			// returned itself instead of the empty stream.
			if (exp == SymbolTable4.NilSymbol) {
		retorno = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (exp is   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
		retorno = exp;
			} else {
		// Raised for every exp that is neither NilSymbol nor a SymbolAtom.
		throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		// null results only when closureid matched no case; otherwise this is the helper's or the
		// fallback's value.
		return retorno;
	}
	/// <summary>
	/// Keeps closureid so the copy runs the same helper, but it resolves the procedure through the
	/// supplied environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new BinaryDispatchClosureC(closureid, env, null);
	}
}
}
