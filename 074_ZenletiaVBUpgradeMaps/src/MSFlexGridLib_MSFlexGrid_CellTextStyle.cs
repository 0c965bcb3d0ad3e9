/*
 * Binds its single argument to xxxx.m968, applies m736's value to a cached one-element list, hands
 * that result to m1308's value, and applies the procedure m1308 returns to a list holding the
 * argument.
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
public class MSFlexGridLib_MSFlexGrid_CellTextStyle : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellTextStyle (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		// The empty stream from matchArguments means the call did not have exactly one argument.
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1085 = temp_.lookupVariable (xxxx.m1308);
		Flowable evalOp_1086 = temp_.lookupVariable (xxxx.m736);
		// Lazily built: the first call stores the list in xxxxx.m1310 and every later call takes
		// it from there.
		Compound evalOp_1087 = xxxxx.m1310 != null ? xxxxx.m1310 : (xxxxx.m1310 = new Compound (xxxxx.z11309, (Compound) Compound.nil));
		// The lookup of xxxx.m968 happens after the m1308 call, inside the last argument list.
		return evalOp_1085.apply (evalOp_1086.apply (evalOp_1087, null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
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
