/*
 * Implements a closure that binds its single argument under xxxx.m4370 on top of the captured
 * environment. It applies xxxx.z14371 to the result of xxxx.z14243 on a cached list, then applies
 * what comes back to the argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class ASPTypeLibrary_ScriptingContext_Session : ClosureAtom 
	{
		public ASPTypeLibrary_ScriptingContext_Session(Environment env) : base (env)
		{ }
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{   Environment local;
			local = null;
			Flowable frameStream = bindArguments(args, local, globals);
			if(frameStream == KStream.theEmptyStream) 
			{
				throw new System.Exception( "Map out the language");
			}
			// The frame is adjoined to env and never to the null local, so lookups see the
			// argument first and then the closure's scope.
			local = env.adjoin((Frame)frameStream.getHead());
            // The one-element list of xxxxx.m5574 is created once into xxxxx.z15575. The argument
            // is wrapped with crossCons onto the empty list for the last apply.
            return local.lookupVariable(xxxx.z14371).apply(local.lookupVariable(xxxx.z14243).apply(xxxxx.z15575 != null ? xxxxx.z15575 : xxxxx.z15575 = 
						new Compound((Sexp)xxxxx.m5574,
											(Compound) Compound.nil), 
														 null, 
														 globals).crossAppend(Compound.nil), 
														 null, 
														 globals).apply(local.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals);
		}
 		public Flowable bindArguments(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{ 
		  Frame frame =  PairFrame.nil;
		  // This holds only when exp is not nil and exp.cdr is nil, so () and (a b) give the empty
		  // stream.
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
