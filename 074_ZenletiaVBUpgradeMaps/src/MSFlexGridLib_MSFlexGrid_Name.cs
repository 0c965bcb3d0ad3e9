/*
 * A closure that takes one argument. apply checks the call with MatchArguments, adds the returned
 * frame to the captured environment, then runs a nested call through looked-up functions. That
 * call uses a pattern list cached in the static field xxxxx.m1512, which every instance shares.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable()]
public class MSFlexGridLib_MSFlexGrid_Name : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSFlexGridLib_MSFlexGrid_Name(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = MatchArguments(args, newEnv, globals);
		// The empty stream marks a wrong argument count, such as () or (a b). In that case the
		// call throws instead of adding a frame.
		if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			throw new Exception("Map out the language");
		}
		newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pattern = xxxxx.m1512;
		// The one-element list (xxxxx.z11511) is created on the first call and stored in
		// xxxxx.m1512, so later calls skip this step.
		if (pattern == null)
		{
			pattern = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11511, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			xxxxx.m1512 = pattern;
		}
		// Read inside out: the xxxx.m736 function is applied to the pattern. That result,
		// crossAppended with nil, goes to the xxxx.z1969 function. The function that call returns
		// is applied to a one-element list holding the argument bound to xxxx.m968.
		return newEnv.lookupVariable(xxxx.z1969).apply(newEnv.lookupVariable(xxxx.m736).apply(pattern, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(xxxx.m968).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Exactly one argument matches. For (a) the cdr is nil, so a frame binding xxxx.m968 to a
		// comes back, and any other shape returns the empty stream.
		if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			p = p.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return p;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
