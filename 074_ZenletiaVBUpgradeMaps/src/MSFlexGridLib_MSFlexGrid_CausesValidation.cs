/*
 * Calls xxxx.z11121 with no arguments and passes xxxxx.m1120 with that result to xxxx.m736. Its
 * result goes to xxxx.z1969, and the returned function is applied to the single argument bound
 * under xxxx.m968. Any other argument count throws.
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
	public class MSFlexGridLib_MSFlexGrid_CausesValidation : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_CausesValidation(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			Flowable iter = apply6(args, new_env, globals);
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			new_env=env.adjoin((Frame)iter.getHead());
			// The applies run innermost first: z11121 with Compound.nil, then crossCons builds the
			// two-element list (xxxxx.m1120, result) for xxxx.m736, then xxxx.z1969, then the call
			// with the argument.
			return new_env.lookupVariable(xxxx.z1969).apply(new_env.lookupVariable(xxxx.m736).apply(xxxxx.m1120.crossCons(new_env.lookupVariable(xxxx.z11121).apply(Compound.nil,																											null, globals).crossCons(Compound.nil)),																						null, globals).crossAppend(Compound.nil),																		null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																			null, globals);
		}
		public Flowable apply6(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			// (a) passes, while () and (a b) do not.
			if (!(exp==Compound.nil ||  (!(exp.cdr==Compound.nil))))
			{
				frame=frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car)); 
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
