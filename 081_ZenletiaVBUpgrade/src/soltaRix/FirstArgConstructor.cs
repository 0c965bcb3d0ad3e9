/*
 * Defines the type constructor for menu hints. Its match succeeds only for a single argument,
 * which it binds to Description. On an uninitialized environment, execbody installs a
 * CrossAppendClosure2 as ResTo, and that closure reads Description when it builds the call to
 * FormMnuHintResult.
 */
using System;
using System.ComponentModel;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.soltaRix {
    using Node = Zenletia.VBUpgrade.soltaRix.SymbolCatalog;
    
	[Serializable]
	public  class FirstArgConstructor : TypeConstructor {
	
		public static Flowable DefineFirstArg(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor,new FirstArgConstructor(env,globals));
		}
		
		public FirstArgConstructor(Environment e, Globals g) : base(Node.FormMnuHint) {
			env = e;
			globals = g;
			type = Node.RMenuProperty;
			e.defineVariable(Node.RMenuProperty, this);
		}

		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(Node.ResTo, new CrossAppendClosure2(0, env, globals));
			}
		}
	
	
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// (x) binds Description to x, while () and (x y) both return the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Node.Description,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	}
}
