/*
 * A closure that takes one argument. apply checks the call with MatchArguments, adds the returned
 * frame to the captured environment, then runs a nested call through functions looked up there.
 * That call uses a pattern list cached in the static field xxxxx.z11507, which every instance
 * shares.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable()]
public class MSFlexGridLib_MSFlexGrid_MouseRow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSFlexGridLib_MSFlexGrid_MouseRow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = MatchArguments(args, newEnv, globals);
		// For args () or (a b), MatchArguments returns the empty stream, so the call ends with an
		// exception before any lookup runs.
		if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			throw new Exception("Map out the language");
		}
		newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pattern = xxxxx.z11507;
		// The one-element list (xxxxx.m1506) is built on the first call and stored, so later calls
		// reuse it.
		if (pattern == null)
		{
			pattern = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1506, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			xxxxx.z11507 = pattern;
		}
		// Read inside out: the function bound to xxxx.m736 is applied to the pattern. Its result,
		// crossAppended with nil, is passed to the function bound to xxxx.z1969. What that returns
		// is applied to a one-element list holding the value bound to xxxx.m968, which is the
		// call's argument.
		return newEnv.lookupVariable(xxxx.z1969).apply(newEnv.lookupVariable(xxxx.m736).apply(pattern, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(xxxx.m968).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// For (a) the list is non-empty and its cdr is nil, so xxxx.m968 is bound to a. Any other
		// length gets the empty stream.
		if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			p = p.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return p;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
