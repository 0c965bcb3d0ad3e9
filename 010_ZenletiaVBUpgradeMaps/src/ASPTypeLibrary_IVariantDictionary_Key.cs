/*
 * Accepts exactly one argument and passes it to a function built from a cached quoted list. apply
 * matches the argument list, adjoins the binding to the closure's environment and applies the
 * function produced by xxxx.z14413 to the bound value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps{
	[Serializable]
	public class ASPTypeLibrary_IVariantDictionary_Key: ClosureAtom{

		public ASPTypeLibrary_IVariantDictionary_Key(Environment env) : base(env)
		{


		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){

			Environment nenv = null;
			Flowable newenvq = MatchArguments (args, nenv, globals);
			// Any argument count other than one ends the call with an exception instead of an
			// empty result.
			if (newenvq == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			nenv = env.adjoin(newenvq.getHead() as Frame);
			// xxxx.z14413 is applied to xxxx.z14243's result on the quoted list, and the function
			// it returns is then applied to the argument bound to xxxx.m4370.
			return (nenv.lookupVariable(xxxx.z14413).apply(nenv.lookupVariable(xxxx.z14243).apply(QuotedArgument(), null, globals).crossAppend(Compound.nil), null, globals).apply(nenv.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals));
		}

		public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
				Frame cframe = PairFrame.nil;
				// True only for a one-element list: (a) binds a, while () or (a b) fail.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding (new Binding(xxxx.m4370,  exp.car ));
				return cframe;
				}
				return KStream.theEmptyStream;
		}

		private static Compound QuotedArgument(){
				Compound quoted = xxxxx.z14415;
				if(quoted == null) {
						quoted = new Compound(xxxxx.m4414, Compound.nil);
						xxxxx.z14415 = quoted;
				}
				return quoted;
		}

	}
}
