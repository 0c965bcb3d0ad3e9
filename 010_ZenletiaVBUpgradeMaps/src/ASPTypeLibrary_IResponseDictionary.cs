/*
 * Rewrites a call with exactly one argument into a fixed nested expression. apply binds that
 * argument under xxxx.z14247 and adjoins the binding to the closure's environment. It then applies
 * m4248 to a list of five results of z14249, each built from constant lists or from other
 * looked-up functions.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps
{
		[Serializable]
		public class ASPTypeLibrary_IResponseDictionary : ClosureAtom
		{
				public ASPTypeLibrary_IResponseDictionary (Environment env) : base (env)
				{
				}
				
				public override Flowable apply (Compound args, Flowable exp, Globals globals)
				{
						Environment nenv = null;
						// A match failure is turned into an exception here, so this map has no
						// fallback result.
						Flowable argumentMatch = this.matchArguments (args, nenv, globals);
						if (argumentMatch == KStream.theEmptyStream) {
								throw new Exception ("Map out the language");
						}
						nenv = env.adjoin (((PairFrame)argumentMatch.getHead ()));
						// The constant lists in xxxxx are created the first time they are needed
						// and then shared by later calls. crossCons chains the five z14249 results
						// into one list that ends in Compound.nil.
						return nenv.lookupVariable (xxxx.m4248).apply (nenv.lookupVariable (xxxx.z14249).apply (xxxxx.m4252 == null ? xxxxx.m4252 = new Compound (xxxxx.m4250, new Compound (xxxxx.z14251, Compound.nil)) : xxxxx.m4252, null, globals).crossCons (nenv.lookupVariable (xxxx.z14249).apply (xxxxx.m4820 == null ? xxxxx.m4820 = new Compound (xxxxx.m178, new Compound (xxxxx.z14819, Compound.nil)) : xxxxx.m4820, null, globals).crossCons (nenv.lookupVariable (xxxx.z14249).apply (((Sexp)xxxxx.z14255).crossCons (nenv.lookupVariable (xxxx.m4256).apply (xxxxx.m4258 == null ? xxxxx.m4258 = new Compound (xxxxx.z14257, Compound.nil) : xxxxx.m4258, null, globals).crossCons (Compound.nil)), null, globals).crossCons (nenv.lookupVariable (xxxx.z14249).apply (((Sexp)xxxxx.z1181).crossCons (nenv.lookupVariable (xxxx.m4378).apply (xxxxx.z14821 == null ? xxxxx.z14821 = new Compound (xxxxx.z14819, Compound.nil) : xxxxx.z14821, null, globals).crossCons (Compound.nil)), null, globals).crossCons (nenv.lookupVariable (xxxx.z14249).apply (xxxxx.z14261 == null ? xxxxx.z14261 = new Compound (xxxxx.m4260, new Compound (xxxxx.z11067, Compound.nil)) : xxxxx.z14261, null, globals).crossCons (Compound.nil))))), null, globals);
				}
				
				public Flowable matchArguments (Compound exp, Environment env, Globals globals)
				{
						Frame cframe = PairFrame.nil;
						// The condition holds only for a one-element list; () or (a b) yields the
						// empty stream and so an exception in apply.
						if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
								cframe = cframe.addBinding (new Binding (xxxx.z14247, (Flowable)exp.car));
								return cframe;
						} else {
								return KStream.theEmptyStream;
						}
				}
		}
}
