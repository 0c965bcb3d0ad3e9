/*
 * Turns a call with one argument into xxxx.m1100 applied to xxxxx.z11113, whose result is applied
 * to that argument. apply4 checks the count and builds the binding frame, and apply only adjoins
 * it and makes the calls.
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
	public class MSFlexGridLib_MSFlexGrid_BackColorSel : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_BackColorSel(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			// new_env is still null at this point, and apply4 builds its frame from args alone.
			Flowable iter = apply4(args, new_env, globals);
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			new_env=env.adjoin((Frame)iter.getHead());
			return new_env.lookupVariable(xxxx.m1100).apply(xxxxx.z11113.crossAppend(Compound.nil),																			null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																				null, globals);
		}
		/// <summary>
		/// Returns a one-binding frame for exactly one argument and otherwise
		/// KStream.theEmptyStream, which apply turns into an exception.
		/// </summary>
		public Flowable apply4(Compound exp, Environment env, Globals globals)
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
