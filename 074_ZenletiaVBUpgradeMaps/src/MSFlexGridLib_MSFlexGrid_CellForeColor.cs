/*
 * Turns a one-argument call into a nested call. The argument is bound under xxxx.m968 in a frame
 * joined to the environment captured at construction, the function bound to xxxx.m1100 is applied
 * to the crossAppend of xxxxx.z11245 with the empty compound, and what that returns is applied to
 * a list holding the argument. bindArguments checks the arity, and apply rejects the call when it
 * gets the sentinel back.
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
	public class MSFlexGridLib_MSFlexGrid_CellForeColor : ClosureAtom {
		
		public MSFlexGridLib_MSFlexGrid_CellForeColor (Environment env) : base (env) {
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment newEnv = null;
			Flowable exps0 = bindArguments(args, newEnv, globals);
			// The check is a reference comparison with the shared empty-stream object, so any
			// other return value counts as a frame.
			if (exps0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			newEnv = env.adjoin ((Frame) exps0.getHead ());
			return newEnv.lookupVariable (xxxx.m1100).apply (((Sexp) xxxxx.z11245).crossAppend ((Flowable) Compound.nil), null, globals).apply (newEnv.lookupVariable (xxxx.m968).crossCons ((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable bindArguments(Compound exp, Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			// Exactly one argument passes: for (a), xxxx.m968 is bound to a; for () or (a b), the
			// empty stream comes back and apply throws.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				result = result.addBinding(new Binding(xxxx.m968, (Flowable) exp.car));
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
