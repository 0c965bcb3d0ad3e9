/*
 * Takes the same steps as the other per-member closures. It matches the arguments with
 * MUtils.mmpat against xxxx.z14265, binds the head of the match to xxxx.z15587, and continues in
 * z15601 with that binding visible. z15601 first runs two calls only for their effects, then
 * returns xxxx.z14301's function applied to the bound value and to the no-argument result of
 * xxxx.m5594's function. The constant that sets this class apart is xxxxx.m5602, which is passed
 * in the first call.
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
	public class ASPTypeLibrary_ASPError_ASPDescription:ClosureAtom {

		
		public ASPTypeLibrary_ASPError_ASPDescription(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = (Environment) MUtils.mmpat(xxxx.z14265, args, this.env);
			return z15599(env, globals);
		}
		
		public Flowable z15599(Environment env, Globals globals) {
			Sexp expr = ((Flowable) (env.lookupVariable(xxxx.z14265))).getHead();
			Flowable output = null;
			Frame cframe = PairFrame.nil;
			// m5600 binds the head expression to xxxx.z15587 in a fresh frame, and adjoining that
			// frame's head exposes the binding to z15601.
			if (((output = m5600(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) output.getHead());
				return z15601(env, globals);
			}
			else {
				output = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable z15601(Environment env, Globals globals) {
			Flowable token1;
			Flowable token2;
			token1 = env.lookupVariable(xxxx.z14465);
			token2 = env.lookupVariable(xxxx.m5590);
			// The result is forced to completion and dropped. Only the effects matter, and they
			// happen before the lookups that build the return value.
			token1.apply(token2.crossCons(((Sexp) (xxxxx.m5602)).crossCons(((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable token3;
			// A callable is made from xxxx.m5592 and the value of xxxx.z15593, then forced with an
			// empty argument list.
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
		
		public Flowable m5600(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z15587, (Flowable) expr));
			return cframe;
		}
	}
	
}
