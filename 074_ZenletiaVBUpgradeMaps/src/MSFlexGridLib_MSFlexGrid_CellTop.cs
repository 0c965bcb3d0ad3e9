/*
 * Wraps one argument in a closure call chain: the argument is bound to xxxx.m968 over the captured
 * environment, m736's value runs on a fixed list, z1969's value runs on that result, and the
 * procedure it yields is applied to the argument.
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
public class MSFlexGridLib_MSFlexGrid_CellTop : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellTop (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		// Wrong argument counts stop here with an exception.
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1073 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1074 = temp_.lookupVariable (xxxx.m736);
		// xxxxx.m1290 caches the one-element list holding xxxxx.z11289 after its first
		// construction.
		Compound evalOp_1075 = xxxxx.m1290 != null ? xxxxx.m1290 : (xxxxx.m1290 = new Compound (xxxxx.z11289, (Compound) Compound.nil));
		return evalOp_1073.apply (evalOp_1074.apply (evalOp_1075, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
	}

	public Flowable matchArguments (Compound exp, Environment env, Globals globals) {
		Frame temp_ = PairFrame.nil;
		// Example: args (x) binds xxxx.m968 to x; an empty list or (x y) fails the test.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			temp_ = temp_.addBinding (new Binding (xxxx.m968, exp.car));
			return temp_;
		} else {
			return KStream.theEmptyStream;
		}
	}
}
}
