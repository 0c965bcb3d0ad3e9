/*
 * Acts as a one-argument procedure: the single argument is bound to xxxx.m968 in a frame adjoined
 * to the captured environment, m736's value is applied to a fixed one-element list, and z1969's
 * value is called with that result, giving a procedure that is then applied to the argument.
 */
namespace Zenletia.VBUpgrade.Maps {
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


[Serializable]
public class MSFlexGridLib_MSFlexGrid_CellHeight : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellHeight (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		// matchArguments signals a wrong argument count with the empty stream, so apply fails
		// before any lookup.
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1067 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1068 = temp_.lookupVariable (xxxx.m736);
		// Created once and stored in xxxxx.m1280; each later call reuses that list.
		Compound evalOp_1069 = xxxxx.m1280 != null ? xxxxx.m1280 : (xxxxx.m1280 = new Compound (xxxxx.z11279, (Compound) Compound.nil));
		return evalOp_1067.apply (evalOp_1068.apply (evalOp_1069, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
	}

	public Flowable matchArguments (Compound exp, Environment env, Globals globals) {
		Frame temp_ = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			temp_ = temp_.addBinding (new Binding (xxxx.m968, exp.car));
			return temp_;
		} else {
			return KStream.theEmptyStream;
		}
	}
}
}
