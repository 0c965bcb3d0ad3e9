/*
 * Implements a closure that takes one argument and binds it under xxxx.m4370 in a new frame over
 * the captured environment. It then applies xxxx.z14371 to the result of xxxx.z14243 on a cached
 * list, and applies the function that returns to the argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class ASPTypeLibrary_Application_StaticObjects : ClosureAtom 
	{
		public ASPTypeLibrary_Application_StaticObjects(Environment env) : base (env)
		{ }
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{   Environment local;
			local = null;
			Flowable frameStream = bindArguments(args, local, globals);
			// Any argument count other than one makes bindArguments return the empty stream, so
			// the call fails here.
			if(frameStream == KStream.theEmptyStream) 
			{
				throw new System.Exception( "Map out the language");
			}
			local = env.adjoin((Frame)frameStream.getHead());
            // The one-element list holding xxxxx.z15409 is built on the first call, stored in
            // xxxxx.m5410 and reused after that.
            return local.lookupVariable(xxxx.z14371).apply(local.lookupVariable(xxxx.z14243).apply(xxxxx.m5410 != null ? xxxxx.m5410 : xxxxx.m5410 = 
						new Compound((Sexp)xxxxx.z15409,
											(Compound) Compound.nil), 
														 null, 
														 globals).crossAppend(Compound.nil), 
														 null, 
														 globals).apply(local.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
		}
 		public Flowable bindArguments(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{ 
		  Frame frame =  PairFrame.nil;
		  // This is true only for exactly one argument: (a) binds a, while () and (a b) fall
		  // through.
		  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		  {
			  frame = frame.addBinding(
				  new Binding(xxxx.m4370, 
					   (Flowable)exp.car));

			  return frame;
		  }    
		  return KStream.theEmptyStream;    
		}
	}
}
