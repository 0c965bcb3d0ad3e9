/*
 * A closure that takes one argument. apply checks the call with MatchArguments, adds the returned
 * frame to the captured environment, then runs a nested call through looked-up functions. That
 * call uses a pattern list cached in the static field xxxxx.m1518, which every instance shares.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable()]
public class MSFlexGridLib_MSFlexGrid_Parent : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSFlexGridLib_MSFlexGrid_Parent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = MatchArguments(args, newEnv, globals);
		// MatchArguments returns the empty stream for () or for two or more arguments, and this
		// turns that into an exception.
		if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			throw new Exception("Map out the language");
		}
		newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pattern = xxxxx.m1518;
		// The first call builds the one-element list (xxxxx.z11517) and stores it, so later calls
		// reuse the same list.
		if (pattern == null)
		{
			pattern = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11517, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			xxxxx.m1518 = pattern;
		}
		// Unlike its siblings, the outer function here is the one bound to xxxx.m1516. It receives
		// the xxxx.m736 function's result on the pattern, crossAppended with nil. What it returns
		// is applied to a one-element list holding the argument bound to xxxx.m968.
		return newEnv.lookupVariable(xxxx.m1516).apply(newEnv.lookupVariable(xxxx.m736).apply(pattern, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(xxxx.m968).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame p = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// For (a), the non-empty list with a nil cdr yields a frame binding xxxx.m968 to a. Every
		// other length yields the empty stream.
		if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			p = p.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return p;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
