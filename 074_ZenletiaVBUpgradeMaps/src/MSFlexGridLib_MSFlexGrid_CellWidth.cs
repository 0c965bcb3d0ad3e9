/*
 * Runs a fixed two-stage call for its one argument: after binding it to xxxx.m968, m736's value is
 * applied to a cached list and its result passed to z1969's value; the procedure that comes back
 * is applied to the argument itself.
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
public class MSFlexGridLib_MSFlexGrid_CellWidth : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellWidth (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		// Adjoining the matched frame to the captured env makes xxxx.m968 resolvable alongside the
		// closure's names.
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1076 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1077 = temp_.lookupVariable (xxxx.m736);
		// The list of xxxxx.m1294 is made on the first call and stored in xxxxx.z11295.
		Compound evalOp_1078 = xxxxx.z11295 != null ? xxxxx.z11295 : (xxxxx.z11295 = new Compound (xxxxx.m1294, (Compound) Compound.nil));
		return evalOp_1076.apply (evalOp_1077.apply (evalOp_1078, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
	}

	public Flowable matchArguments (Compound exp, Environment env, Globals globals) {
		Frame temp_ = PairFrame.nil;
		// Only (a) passes; the single element a becomes the binding's value.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			temp_ = temp_.addBinding (new Binding (xxxx.m968, exp.car));
			return temp_;
		} else {
			return KStream.theEmptyStream;
		}
	}
}
}
