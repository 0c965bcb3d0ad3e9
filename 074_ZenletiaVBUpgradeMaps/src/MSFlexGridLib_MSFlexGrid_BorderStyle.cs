/*
 * Applies a nested call to a single argument. xxxx.m736 is called with a one-element list holding
 * xxxxx.z11069, xxxx.z1969 is called with that result, and the function it returns is applied to
 * the argument bound under xxxx.m968. The list for xxxx.m736 is built once and kept in
 * xxxxx.m1070.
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
	public class MSFlexGridLib_MSFlexGrid_BorderStyle : ClosureAtom
	{
		
		public MSFlexGridLib_MSFlexGrid_BorderStyle(Environment env):base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env = null;
			Flowable iter = apply5(args, new_env, globals);
			if (iter==KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			new_env=env.adjoin((Frame)iter.getHead());
			Flowable param0=new_env.lookupVariable(xxxx.z1969);
			Flowable param1=new_env.lookupVariable(xxxx.m736);
			Compound param2;
			// Builds the list on the first call only and stores it in xxxxx.m1070, so later calls
			// reuse that same Compound instead of allocating a new one.
			if(xxxxx.m1070!=null)param2=xxxxx.m1070;else{param2=new Compound((Sexp)xxxxx.z11069,Compound.nil);xxxxx.m1070=param2;}
			return param0.apply(param1.apply(param2, 																					null, globals).crossAppend(Compound.nil),																		null, globals).apply(new_env.lookupVariable(xxxx.m968).crossCons(Compound.nil),																						null, globals);
		}
		public Flowable apply5(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			// Same count rule as the other maps: exactly one argument.
			if (!(exp==Compound.nil ||  (!(exp.cdr==Compound.nil))))
			{
				frame=frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car)); 
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
