/*
 * A closure that takes one argument. apply checks the call with MatchArguments, adds the returned
 * frame to the captured environment, then runs a nested call through looked-up functions. That
 * call uses a pattern list cached in the static field xxxxx.z11523, which every instance shares.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable()]
public class MSFlexGridLib_MSFlexGrid_Picture : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSFlexGridLib_MSFlexGrid_Picture(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = MatchArguments(args, newEnv, globals);
		// A wrong argument count, such as () or (a b), comes back as the empty stream and ends the
		// call here with an exception.
		if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			throw new Exception("Map out the language");
		}
		newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pattern = xxxxx.z11523;
		// The one-element list (xxxxx.m1522) is made once, on the first call, and kept in
		// xxxxx.z11523 for later calls.
		if (pattern == null)
		{
			pattern = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1522, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			xxxxx.z11523 = pattern;
		}
		// Here the outer function is the one bound to xxxx.m1308. It takes the xxxx.m736
		// function's result on the pattern, crossAppended with nil. The function it returns is
		// then applied to a one-element list holding the argument bound to xxxx.m968.
		return newEnv.lookupVariable(xxxx.m1308).apply(newEnv.lookupVariable(xxxx.m736).apply(pattern, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(xxxx.m968).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only a one-element list passes. For (a), xxxx.m968 is bound to a, and longer or empty
		// lists get the empty stream.
		if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			p = p.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return p;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
