/*
 * Applies a two-stage call to a single argument. The argument is bound under xxxx.m968, then
 * xxxx.m1100 is called with xxxxx.z11101, and the function that call returns is called with the
 * argument.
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
	public class MSFlexGridLib_MSFlexGrid_BackColor : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_BackColor(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			Flowable iter = apply1(args, new_env, globals);
			// apply1 returns the empty stream for anything but one argument, so () and (a b) both
			// end here with an exception.
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			new_env=env.adjoin((Frame)iter.getHead());
			// The argument is read back from new_env and wrapped by crossCons onto Compound.nil to
			// form the second call's argument list.
			return new_env.lookupVariable(xxxx.m1100).apply(xxxxx.z11101.crossAppend(Compound.nil),																			null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																				null, globals);
		}
		public Flowable apply1(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (!(exp==Compound.nil ||  (!(exp.cdr==Compound.nil))))
			{
				frame=frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car)); 
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
