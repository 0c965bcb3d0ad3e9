/*
 * Behaves as a one-argument procedure built from looked-up values: it binds the argument to
 * xxxx.m968, asks m736's value for a result on a fixed list, passes that to z1969's value, and
 * applies the returned procedure to the argument.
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
public class MSFlexGridLib_MSFlexGrid_CellPicture : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellPicture (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		// Adjoining the matched frame to the closure's own env lets the lookups below resolve
		// xxxx.m968 as well as the captured names.
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1079 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1080 = temp_.lookupVariable (xxxx.m736);
		Compound evalOp_1081 = xxxxx.m1300 != null ? xxxxx.m1300 : (xxxxx.m1300 = new Compound (xxxxx.z11299, (Compound) Compound.nil));
		// crossCons with Compound.nil wraps the argument into a one-element list for the final
		// apply.
		return evalOp_1079.apply (evalOp_1080.apply (evalOp_1081, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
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
