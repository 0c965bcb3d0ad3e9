/*
 * A closure that takes one argument. apply checks the call with MatchArguments, adds the returned
 * frame to the captured environment, then runs a nested call through looked-up functions. That
 * call uses a pattern list cached in the static field xxxxx.m1532, which every instance shares.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable()]
public class MSFlexGridLib_MSFlexGrid_Row : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSFlexGridLib_MSFlexGrid_Row(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = MatchArguments(args, newEnv, globals);
		// For args () or (a b), MatchArguments returns the empty stream, and the call stops here
		// with an exception.
		if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			throw new Exception("Map out the language");
		}
		newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pattern = xxxxx.m1532;
		// The one-element list (xxxxx.z11531) is built on the first call and stored in
		// xxxxx.m1532, so later calls reuse it.
		if (pattern == null)
		{
			pattern = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11531, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			xxxxx.m1532 = pattern;
		}
		// Read inside out: the xxxx.m736 function is applied to the pattern, and its result,
		// crossAppended with nil, is passed to the xxxx.z1969 function. That call's result is
		// applied to a one-element list holding the argument bound to xxxx.m968.
		return newEnv.lookupVariable(xxxx.z1969).apply(newEnv.lookupVariable(xxxx.m736).apply(pattern, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(xxxx.m968).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// A non-empty list whose cdr is nil, such as (a), binds xxxx.m968 to a. Every other shape
		// falls through to the empty stream.
		if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			p = p.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return p;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
