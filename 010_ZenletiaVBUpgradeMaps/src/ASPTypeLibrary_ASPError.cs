/*
 * Accepts exactly one argument, binds it in a new frame layered over the captured environment, and
 * returns one looked-up function applied to a list of four values. Each of the four values comes
 * from applying the function bound to xxxx.z14249 to a different two-element list. Argument lists
 * made only from xxxxx constants are built on first use and stored back into xxxxx fields, so
 * later calls reuse the same Compound objects. An argument list of the wrong length throws an
 * exception instead of returning.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	
	[Serializable]
	public class ASPTypeLibrary_ASPError:ClosureAtom {
	
		
		public ASPTypeLibrary_ASPError(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable frames = z15577(args, env, globals);
			// z15577 gives the empty stream for an empty list or for a list with more than one
			// element; for example, (a b) fails because its cdr is not nil.
			if (frames == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			// Every lookup below resolves through this combined environment.
			env = this.env.adjoin((Frame) frames.getHead());
			Flowable result;
			Flowable token1;
			Flowable token2;
			Flowable token3;
			Flowable token4;
			Compound args1;
			Compound args2;
			// Looked up first but applied last, to the four values computed below.
			result = env.lookupVariable(xxxx.m4248);
			token1 = env.lookupVariable(xxxx.z14249);
			// A null field means the list has not been built yet.
			if (xxxxx.m4252 != null) {
				args1 = xxxxx.m4252;
			}
			else {
				args1 = new Compound(((Sexp) (xxxxx.m4250)), new Compound(((Sexp) (xxxxx.z14251)), ((Compound) (Compound.nil))));
				xxxxx.m4252 = args1;
			}
			token2 = token1.apply(args1, null, globals);
			token3 = env.lookupVariable(xxxx.z14249);
			if (xxxxx.m5580 != null) {
				args2 = xxxxx.m5580;
			}
			else {
				args2 = new Compound(((Sexp) (xxxxx.m178)), new Compound(((Sexp) (xxxxx.z15579)), ((Compound) (Compound.nil))));
				xxxxx.m5580 = args2;
			}
			token4 = token3.apply(args2, null, globals);
			Flowable token5;
			StringAtom label1;
			Flowable token6;
			Compound args3;
			Flowable token7;
			token5 = env.lookupVariable(xxxx.z14249);
			label1 = xxxxx.z14255;
			token6 = env.lookupVariable(xxxx.m4256);
			if (xxxxx.m4258 != null) {
				args3 = xxxxx.m4258;
			}
			else {
				args3 = new Compound(((Sexp) (xxxxx.z14257)), ((Compound) (Compound.nil)));
				xxxxx.m4258 = args3;
			}
			// Builds the list (label1 v), where v is token6's result on (z14257), and passes that
			// list to z14249's function.
			token7 = token5.apply(((Sexp) (label1)).crossCons(token6.apply(args3, null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals);
			Flowable token8;
			StringAtom label2;
			Flowable token9;
			Compound args4;
			Flowable token10;
			Flowable token11;
			token8 = env.lookupVariable(xxxx.z14249);
			label2 = xxxxx.z1181;
			token9 = env.lookupVariable(xxxx.m4378);
			if (xxxxx.z15581 != null) {
				args4 = xxxxx.z15581;
			}
			else {
				args4 = new Compound(((Sexp) (xxxxx.z15579)), ((Compound) (Compound.nil)));
				xxxxx.z15581 = args4;
			}
			token10 = token9.apply(args4, null, globals);
			token11 = token8.apply(((Sexp) (label2)).crossCons(token10.crossCons(((Flowable) (Compound.nil)))), null, globals);
			// The arguments arrive in the order token2, token4, token7, token11.
			return result.apply(token2.crossCons(token4.crossCons(token7.crossCons(token11.crossCons(((Flowable) (Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Returns the one-binding frame itself as the Flowable, and apply casts it back to a Frame
		/// from getHead.
		/// </summary>
		public Flowable z15577(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, ((Flowable) (exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
	
}
