/*
 * Repeats the sibling pattern with xxxxx.m5618 as its own constant. MUtils.mmpat matches the
 * arguments against xxxx.z14265, z15615 binds the head of that value to xxxx.z15587, and z15617
 * does the work in the extended environment. There, two calls are forced for their effects and
 * their values are discarded. The return value is xxxx.z14301's function on the bound value and
 * the result of calling xxxx.m5594's function with no arguments.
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
	public class ASPTypeLibrary_ASPError_Column:ClosureAtom {

		public ASPTypeLibrary_ASPError_Column(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = (Environment) MUtils.mmpat(xxxx.z14265, args, this.env);
			return z15615(env, globals);
		}
		
		public Flowable z15615(Environment env, Globals globals) {
			Sexp expr = ((Flowable) (env.lookupVariable(xxxx.z14265))).getHead();
			Flowable output = null;
			Frame cframe = PairFrame.nil;
			// m5616 binds the expression under xxxx.z15587 in a new frame. Adjoining it keeps that
			// binding in scope for z15617.
			if (((output = m5616(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) output.getHead());
				return z15617(env, globals);
			}
			else {
				output = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable z15617(Environment env, Globals globals) {
			Flowable token1;
			Flowable token2;
			token1 = env.lookupVariable(xxxx.z14465);
			token2 = env.lookupVariable(xxxx.m5590);
			// forceAllSolutions evaluates every result and discards them, so this step is kept for
			// its effects alone. It must come before the return value is built.
			token1.apply(token2.crossCons(((Sexp) (xxxxx.m5618)).crossCons(((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable token3;
			// A callable built from xxxx.m5592 and xxxx.z15593's value is run once with an empty
			// argument list.
			token3 = MUtils.the_sexecuting(xxxx.m5592, env.lookupVariable(xxxx.z15593));
			token3.apply(((Compound) (Compound.nil)), null, globals).forceAllSolutions();
			Flowable token4;
			Flowable token5;
			Flowable token6;
			token4 = env.lookupVariable(xxxx.z14301);
			token5 = env.lookupVariable(xxxx.z15587);
			token6 = env.lookupVariable(xxxx.m5594).apply(((Compound) (Compound.nil)), null, globals);
			return token4.apply(token5.crossCons(token6.crossCons(((Flowable) (Compound.nil)))), null, globals);
		}
		
		public Flowable m5616(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z15587, (Flowable) expr));
			return cframe;
		}
	}
	
}
