/*
 * Handles a one-argument call by binding the argument under xxxx.m968 in a frame joined to the
 * captured environment, then chaining three applications. The function bound to xxxx.m736 is
 * applied to a cached one-element list holding xxxxx.z11259. The crossAppend of that result with
 * the empty compound goes to the function bound to xxxx.z1969. What that returns is applied to a
 * list holding the argument.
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
	public class MSFlexGridLib_MSFlexGrid_CellFontName : ClosureAtom {
		
		public MSFlexGridLib_MSFlexGrid_CellFontName (Environment env) : base (env) {
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment newEnv = null;
			Flowable exps0 = bindArguments(args, newEnv, globals);
			// Zero arguments or two or more both produce the sentinel, and the call fails here.
			if (exps0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			newEnv = env.adjoin ((Frame) exps0.getHead ());
			Flowable wrapper = newEnv.lookupVariable (xxxx.z1969);
			Flowable property = newEnv.lookupVariable (xxxx.m736);
			// The list is stored in the static field xxxxx.m1260 on first use, and later calls
			// reuse it while the field stays non-null.
			Compound propertyArgs = xxxxx.m1260;
			if (propertyArgs == null) {
				propertyArgs = new Compound ((Sexp) xxxxx.z11259, (Compound) Compound.nil);
				xxxxx.m1260 = propertyArgs;
			}
			return wrapper.apply (property.apply (propertyArgs, null, globals).crossAppend ((Flowable) Compound.nil), null, globals).apply (newEnv.lookupVariable (xxxx.m968).crossCons ((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			// For (a), xxxx.m968 is bound to a; for () or (a b), the empty stream is returned.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				result = result.addBinding(new Binding(xxxx.m968, (Flowable) exp.car));
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
