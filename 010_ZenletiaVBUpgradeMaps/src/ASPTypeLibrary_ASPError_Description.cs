/*
 * Matches its arguments with MUtils.mmpat against xxxx.z14265, then checks the head value against
 * xxxx.z14279 with WfeHelper.wfeFunctorCheckExpression and requires exactly two further elements.
 * On a match the first element is bound to xxxx.z14247 and the second to xxxx.z14407. The result
 * is xxxx.m4312's function applied to two values: xxxx.z14301's function on the first element, and
 * xxxx.z14313's function on the cached list (m5626). Any mismatch returns Compound.nil rather than
 * throwing.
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
	public class ASPTypeLibrary_ASPError_Description:ClosureAtom {

		public ASPTypeLibrary_ASPError_Description(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = (Environment) MUtils.mmpat(xxxx.z14265, args, this.env);
			return z15623(env, globals);
		}
		
		public Flowable z15623(Environment env, Globals globals) {
			Sexp expr = ((Flowable) (env.lookupVariable(xxxx.z14265))).getHead();
			Flowable output = null;
			Frame cframe = PairFrame.nil;
			// For a matching expression whose cdr is (a b), this branch runs with a bound to
			// xxxx.z14247 and b bound to xxxx.z14407.
			if (((output = z15625(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) output.getHead());
				Flowable token630;
				Flowable token631;
				Flowable token632;
				Flowable token634;
				Flowable token639;
				Flowable token641;
				token630 = ((Flowable) (env.lookupVariable(xxxx.m4312)));
				token631 = ((Flowable) (env.lookupVariable(xxxx.z14301)));
				Flowable token633;
				Flowable token635;
				Flowable token636;
				Flowable token637;
				token632 = ((Flowable) (env.lookupVariable(xxxx.z14247)));
				// Wraps the bound first element as a one-element list for token631.
				token633 = ((Flowable) (((Flowable) (token632.crossCons(((Flowable) (Compound.nil)))))));
				token634 = ((Flowable) (token631.apply(((Compound) (token633)), null, globals)));
				token635 = ((Flowable) (env.lookupVariable(xxxx.z14313)));
				Compound token638;
				// Built once and kept in xxxxx.z15627 for later calls.
				if (xxxxx.z15627 != null) {
					token638 = xxxxx.z15627;
				}
				else {
					token638 = new Compound(((Sexp) (xxxxx.m5626)), ((Compound) (Compound.nil)));
					xxxxx.z15627 = token638;
				}
				token637 = ((Flowable) (token635.apply(token638, null, globals)));
				token639 = ((Flowable) (((Flowable) (token637.crossCons(((Flowable) (Compound.nil)))))));
				// crossCons prepends token634, giving the two-element list (token634 token637).
				token636 = ((Flowable) (((Flowable) (token634.crossCons(token639)))));
				token641 = ((Flowable) (token630.apply(((Compound) (token636)), null, globals)));
				return token641;
			}
			else {
				output = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable z15625(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from the check means no match. On a match, the cdr of the expression goes to
			// m5624.
			if (((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(((Sexp) (exp)), xxxx.z14279)))) != null)) {
				return m5624(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable m5624(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Anything but two elements, such as (a) or (a b c), gives the empty stream, and
			// z15623 then returns Compound.nil.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z14247, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z14407, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
	
}
