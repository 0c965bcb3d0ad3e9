/*
 * Applies z1969's value to whatever m736's value gives for a cached one-element list, then calls
 * the resulting procedure with the closure's single argument, which is first bound to xxxx.m968 in
 * a frame over the captured environment.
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
public class MSFlexGridLib_MSFlexGrid_Clip : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_Clip (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		// Any argument count other than one reaches this throw, since matchArguments returns the
		// empty stream for it.
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1088 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1089 = temp_.lookupVariable (xxxx.m736);
		// Stored in xxxxx.z11315 on first use, so the list holding xxxxx.m1314 is allocated once.
		Compound evalOp_1090 = xxxxx.z11315 != null ? xxxxx.z11315 : (xxxxx.z11315 = new Compound (xxxxx.m1314, (Compound) Compound.nil));
		// crossCons onto Compound.nil turns the argument into a one-element list for the last
		// apply.
		return evalOp_1088.apply (evalOp_1089.apply (evalOp_1090, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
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
