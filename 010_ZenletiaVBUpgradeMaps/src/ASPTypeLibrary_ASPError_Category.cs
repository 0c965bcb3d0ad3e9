/*
 * Follows the same flow as its sibling closures, with xxxxx.m5610 as the distinguishing constant.
 * apply runs MUtils.mmpat with xxxx.z14265 and passes the resulting environment to z15607, which
 * binds the matched head to xxxx.z15587 and calls z15609. z15609 runs two effect-only calls whose
 * results are forced and thrown away. It returns xxxx.z14301's function applied to the bound value
 * followed by the no-argument result of xxxx.m5594's function.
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
	public class ASPTypeLibrary_ASPError_Category:ClosureAtom {

		public ASPTypeLibrary_ASPError_Category(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = (Environment) MUtils.mmpat(xxxx.z14265, args, this.env);
			return z15607(env, globals);
		}
		
		public Flowable z15607(Environment env, Globals globals) {
			Sexp expr = ((Flowable) (env.lookupVariable(xxxx.z14265))).getHead();
			Flowable output = null;
			Frame cframe = PairFrame.nil;
			// m5608 returns a frame holding the single binding for xxxx.z15587. The frame's head
			// is adjoined so z15609 can look that binding up.
			if (((output = m5608(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) output.getHead());
				return z15609(env, globals);
			}
			else {
				output = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable z15609(Environment env, Globals globals) {
			Flowable token1;
			Flowable token2;
			token1 = env.lookupVariable(xxxx.z14465);
			token2 = env.lookupVariable(xxxx.m5590);
			// Paired with xxxxx.m5610 and forced fully; the value is unused and only the effects
			// count, and they come before the final lookups.
			token1.apply(token2.crossCons(((Sexp) (xxxxx.m5610)).crossCons(((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable token3;
			// Pairs xxxx.m5592 with the value found for xxxx.z15593 and runs the result once with
			// no arguments.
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
		
		public Flowable m5608(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z15587, (Flowable) expr));
			return cframe;
		}
	}
	
}
