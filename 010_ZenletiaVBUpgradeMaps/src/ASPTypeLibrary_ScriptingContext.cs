/*
 * Implements a closure that takes one argument and binds it as xxxx.z14247 in a frame over the
 * captured environment. It then applies xxxx.m4248 to a four-element list, and each element comes
 * from applying xxxx.z14249 to a different list.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class ASPTypeLibrary_ScriptingContext : ClosureAtom 
	{
		public ASPTypeLibrary_ScriptingContext(Environment env) : base (env)
		{ }
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{   Environment local;
			local = null;
			Flowable frameStream = bindArguments(args, local, globals);
			// An argument list that is empty, or that has a second element, gives the empty stream
			// and raises the exception.
			if(frameStream == KStream.theEmptyStream) 
			{
				throw new System.Exception( "Map out the language");
			}
			// The new frame is added on top of env, the environment the closure was built with, so
			// every lookup below checks the bound argument first.
			local = env.adjoin((Frame)frameStream.getHead());
            // The elements in order are xxxx.z14249 on the cached pair (xxxxx.m4250,
            // xxxxx.z14251), on the cached pair (xxxxx.m178, xxxxx.m5548), on xxxxx.z14255 consed
            // onto the result of xxxx.m4256 on cached (xxxxx.z14257), and on xxxxx.z1181 consed
            // onto the result of xxxx.m4378 on cached (xxxxx.m5548). Each cached list is built
            // once through the null check on its own xxxxx field.
            return local.lookupVariable(xxxx.m4248).apply(local.lookupVariable(xxxx.z14249).apply(xxxxx.m4252 != null ? xxxxx.m4252 : xxxxx.m4252 = 
						new Compound((Sexp)xxxxx.m4250,
									 new Compound((Sexp)xxxxx.z14251,
											(Compound) Compound.nil)), 
														 null, 
														 globals).crossCons(
						local.lookupVariable(xxxx.z14249).apply(xxxxx.z15549 != null ? xxxxx.z15549 : xxxxx.z15549 = 
						new Compound((Sexp)xxxxx.m178,
									 new Compound((Sexp)xxxxx.m5548,
											(Compound) Compound.nil)), 
														 null, 
														 globals).crossCons(
						local.lookupVariable(xxxx.z14249).apply(((Sexp)xxxxx.z14255).crossCons(
								local.lookupVariable(xxxx.m4256).apply(xxxxx.m4258 != null ? xxxxx.m4258 : xxxxx.m4258 = 
						new Compound((Sexp)xxxxx.z14257,
											(Compound) Compound.nil), 
														 null, 
														 globals).crossCons(Compound.nil)), 
														 null, 
														 globals).crossCons(
						local.lookupVariable(xxxx.z14249).apply(((Sexp)xxxxx.z1181).crossCons(
								local.lookupVariable(xxxx.m4378).apply(xxxxx.m5550 != null ? xxxxx.m5550 : xxxxx.m5550 = 
						new Compound((Sexp)xxxxx.m5548,
											(Compound) Compound.nil), 
														 null, 
														 globals).crossCons(Compound.nil)), 
														 null, 
														 globals).crossCons(Compound.nil)))), 
														 null, 
														 globals);
		}
 		public Flowable bindArguments(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{ 
		  Frame frame =  PairFrame.nil;
		  // This passes only when exp has a head and an empty tail, so exactly one argument is
		  // accepted.
		  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		  {
			  frame = frame.addBinding(
				  new Binding(xxxx.z14247, 
					   (Flowable)exp.car));

			  return frame;
		  }    
		  return KStream.theEmptyStream;    
		}
	}
}
