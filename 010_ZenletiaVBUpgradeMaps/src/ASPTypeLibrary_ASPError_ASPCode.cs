/*
 * Matches its arguments against xxxx.z14265 with MUtils.mmpat, binds the head of the matched value
 * to xxxx.z15587, and runs z15589 in that extended environment. The call path is apply, then
 * m5586, which calls m5588 for the frame, then z15589. z15589 makes two calls whose results are
 * forced and dropped. It then returns the function under xxxx.z14301 applied to the bound value
 * and to the result of calling xxxx.m5594's function with no arguments.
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
	public class ASPTypeLibrary_ASPError_ASPCode:ClosureAtom {

		public ASPTypeLibrary_ASPError_ASPCode(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = (Environment) MUtils.mmpat(xxxx.z14265, args, this.env);
			return m5586(env, globals);
		}
		
		public Flowable m5586(Environment env, Globals globals) {
			Sexp expr = ((Flowable) (env.lookupVariable(xxxx.z14265))).getHead();
			Flowable output = null;
			Frame cframe = PairFrame.nil;
			// m5588 adds one binding to an empty frame; adjoining it makes xxxx.z15587 visible to
			// z15589.
			if (((output = m5588(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) output.getHead());
				return z15589(env, globals);
			}
			else {
				output = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable z15589(Environment env, Globals globals) {
			Flowable token1;
			Flowable token2;
			token1 = env.lookupVariable(xxxx.z14465);
			token2 = env.lookupVariable(xxxx.m5590);
			// forceAllSolutions runs the lazy result to the end and the value is discarded, so
			// this call counts only for its effects. It runs before token6 is computed.
			token1.apply(token2.crossCons(((Sexp) (xxxxx.z15591)).crossCons(((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable token3;
			// Builds a callable from xxxx.m5592 and the value under xxxx.z15593, then runs it with
			// no arguments to completion.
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
		
		public Flowable m5588(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(xxxx.z15587, (Flowable) expr));
			return cframe;
		}
	}
	
}
