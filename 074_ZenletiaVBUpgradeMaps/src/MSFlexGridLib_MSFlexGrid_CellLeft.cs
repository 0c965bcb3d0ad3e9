/*
 * Binds its one argument to xxxx.m968 on top of the captured environment, then chains three calls:
 * m736's value on a cached one-element list, z1969's value on that result, and the procedure z1969
 * returns on a list holding the argument.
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
public class MSFlexGridLib_MSFlexGrid_CellLeft : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellLeft (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1070 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1071 = temp_.lookupVariable (xxxx.m736);
		// The list holding xxxxx.m1284 is built on first use and kept in xxxxx.z11285 for reuse.
		Compound evalOp_1072 = xxxxx.z11285 != null ? xxxxx.z11285 : (xxxxx.z11285 = new Compound (xxxxx.m1284, (Compound) Compound.nil));
		return evalOp_1070.apply (evalOp_1071.apply (evalOp_1072, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
	}

	public Flowable matchArguments (Compound exp, Environment env, Globals globals) {
		Frame temp_ = PairFrame.nil;
		// Accepts only a list of exactly one element; for () or (a b) the empty stream comes back
		// and apply throws.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			temp_ = temp_.addBinding (new Binding (xxxx.m968, exp.car));
			return temp_;
		} else {
			return KStream.theEmptyStream;
		}
	}
}
}
