/*
 * Maps a one-argument call onto two chained calls: xxxx.m1100 is applied to xxxxx.z11105, and the
 * function it returns is applied to the argument, which apply2 has bound under xxxx.m968 in a
 * frame adjoined to the closure's env.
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
	public class MSFlexGridLib_MSFlexGrid_BackColorBkg : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_BackColorBkg(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			Flowable iter = apply2(args, new_env, globals);
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			new_env=env.adjoin((Frame)iter.getHead());
			return new_env.lookupVariable(xxxx.m1100).apply(xxxxx.z11105.crossAppend(Compound.nil),																			null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																				null, globals);
		}
		public Flowable apply2(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			// Holds only when exp is non-nil and its cdr is nil, which means one argument: (a)
			// gives a frame binding a, while (a b) gives the empty stream.
			if (!(exp==Compound.nil ||  (!(exp.cdr==Compound.nil))))
			{
				frame=frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car)); 
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
