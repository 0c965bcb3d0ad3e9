/*
 * Takes one argument, bound to xxxx.m968, and builds a nested argument list before the usual
 * two-step call through m736 and z1969. z11007's value is applied to two cached lists, both
 * results go to m1166's value, and that answer is paired with the string atom xxxxx.m1304 as
 * m736's input.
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
public class MSFlexGridLib_MSFlexGrid_CellPictureAlignment : ClosureAtom {
	public MSFlexGridLib_MSFlexGrid_CellPictureAlignment (Environment env) : base(env) { }

	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Environment temp_ = null;
		Flowable local_;
		local_ = this.matchArguments (args, temp_, globals);
		// Fails on anything but one argument.
		if (local_ == KStream.theEmptyStream) {
			throw new Exception ("Map out the language");
		};
		temp_ = env.adjoin ((Frame) local_.getHead ());
		Flowable evalOp_1082 = temp_.lookupVariable (xxxx.z1969);
		Flowable evalOp_1083 = temp_.lookupVariable (xxxx.m736);
		StringAtom evalOp_5086 = xxxxx.m1304;
		Flowable evalOp_5087 = temp_.lookupVariable (xxxx.m1166);
		Flowable evalOp_5088 = temp_.lookupVariable (xxxx.z11007);
		Compound evalOp_5089 = xxxxx.m1168 != null ? xxxxx.m1168 : (xxxxx.m1168 = new Compound (xxxxx.z11167, (Compound) Compound.nil));
		// Evaluated before the return expression, so this z11007 call on the m1168 list runs
		// before the one on the m1170 list.
		Flowable evalOp_1084 = evalOp_5088.apply (evalOp_5089, null, globals);
		Flowable evalOp_5090 = temp_.lookupVariable (xxxx.z11007);
		Compound evalOp_5091 = xxxxx.m1170 != null ? xxxxx.m1170 : (xxxxx.m1170 = new Compound (xxxxx.z11169, (Compound) Compound.nil));
		// Inside out: (r1 r2) goes to m1166's value giving v; (xxxxx.m1304 v) goes to m736's
		// value; that result feeds z1969's value, whose returned procedure is applied to
		// (argument).
		return evalOp_1082.apply (evalOp_1083.apply (evalOp_5086.crossCons (evalOp_5087.apply (evalOp_1084.crossCons (evalOp_5090.apply (evalOp_5091, null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals).crossAppend (Compound.nil), null, globals).apply (temp_.lookupVariable (xxxx.m968).crossCons (Compound.nil), null, globals);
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
