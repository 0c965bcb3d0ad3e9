/*
 * Handles a one-argument call by binding the argument under xxxx.m968 in a frame joined to the
 * captured environment, then chaining three applications. The function bound to xxxx.m736 is
 * applied to a cached one-element list. The crossAppend of that result with the empty compound
 * goes to the function bound to xxxx.z1969. The value that returns is applied to a list holding
 * the bound argument.
 */
using System;
using System.Windows.Forms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class MSFlexGridLib_MSFlexGrid_CellFontBold : ClosureAtom {
		
		public MSFlexGridLib_MSFlexGrid_CellFontBold (Environment env) : base (env) {
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment newEnv = null;
			Flowable exps0 = bindArguments(args, newEnv, globals);
			// Reached for zero arguments or two or more, since bindArguments returns the shared
			// sentinel for both.
			if (exps0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			newEnv = env.adjoin ((Frame) exps0.getHead ());
			Flowable wrapper = newEnv.lookupVariable (xxxx.z1969);
			Flowable property = newEnv.lookupVariable (xxxx.m736);
			// Built on the first call and stored in the shared static field, so later calls reuse
			// the same Compound while that field stays non-null.
			Compound propertyArgs = xxxxx.m1250;
			if (propertyArgs == null) {
				propertyArgs = new Compound ((Sexp) xxxxx.z11249, (Compound) Compound.nil);
				xxxxx.m1250 = propertyArgs;
			}
			return wrapper.apply (property.apply (propertyArgs, null, globals).crossAppend ((Flowable) Compound.nil), null, globals).apply (newEnv.lookupVariable (xxxx.m968).crossCons ((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			// An argument list of (a) yields a frame binding xxxx.m968 to a; () or (a b) yields
			// the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				result = result.addBinding(new Binding(xxxx.m968, (Flowable) exp.car));
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
