/*
 * Binds a single argument under xxxx.m968 through apply3, then calls xxxx.m1100 with xxxxx.z11109
 * and applies the result to that argument; zero or several arguments throw instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps
{

	[System.Serializable]
	public class MSFlexGridLib_MSFlexGrid_BackColorFixed : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_BackColorFixed(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			Flowable iter = apply3(args, new_env, globals);
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The frame from apply3 is adjoined to the closure's env, so both xxxx.m968 and the
			// closure's own bindings are reachable through new_env for the lookups below.
			new_env=env.adjoin((Frame)iter.getHead());
			return new_env.lookupVariable(xxxx.m1100).apply(xxxxx.z11109.crossAppend(Compound.nil),																			null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																				null, globals);
		}
		public Flowable apply3(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			// One-element check: (x) passes, while () and (x y) do not.
			if (!(exp==Compound.nil ||  (!(exp.cdr==Compound.nil))))
			{
				frame=frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car)); 
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
