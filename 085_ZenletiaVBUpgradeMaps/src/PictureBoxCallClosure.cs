/*
 * Wraps a one-argument call as a closure whose behaviour is chosen by an integer id, and only id 0
 * has a case. For id 0, apply binds the sole argument to E in a frame on top of the captured
 * environment, and InvokeConstantCall applies a curried call built from environment functions to
 * it. If the argument count is not one, apply falls back on the expression it was given.
 */
#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {

[System.Serializable]
public class PictureBoxCallClosure
	: ClosureAtom
{
	public int closureid = 0;
	public PictureBoxCallClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Flowable outs = null;
		Flowable argout = null;
		switch (closureid) {
		case 0:
			argout = BindFirstArgument(args, env, globals);
			if (argout != KStream.theEmptyStream) {
				outs = InvokeConstantCall(env.adjoin((Frame)argout.getHead()),globals);
			}
			break;
		}
		// Reached after a failed binding: the call operator yields the empty stream, any other
		// symbol is returned unchanged, and anything else is rejected.
		if (argout == KStream.theEmptyStream) {
			if (exp == KnownSymbols.CallXOperator) {
				outs = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
					outs = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return outs;
	}

	public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals)
	{
		Frame argEnv = PairFrame.nil;
		// A list (x) binds E to x, while () or (x y) give the empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			argEnv = argEnv.addBinding (new Binding (KnownSymbols.E, exp.car));
			return argEnv;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable InvokeConstantCall (Environment env, Globals globals)
	{
		// Applies Segment to (FillStyleName, IntegerMarker()), passes that through
		// StandardFieldOptions, then applies the result to the list (E).
		return env.lookupVariable(KnownSymbols.StandardFieldOptions).apply(env.lookupVariable(KnownSymbols.Segment).apply(((Sexp)VbUpgradeMaps.FillStyleName).crossCons(env.lookupVariable(KnownSymbols.IntegerMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply((Compound)env.lookupVariable(KnownSymbols.E).crossCons(Compound.nil), null, globals);
	}

	public override ClosureAtom getcopy(Environment env)
	{
		return new PictureBoxCallClosure(closureid,env,null);
	}

}
} // end of a Maps
