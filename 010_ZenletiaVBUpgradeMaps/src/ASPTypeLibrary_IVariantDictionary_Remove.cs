/*
 * Takes exactly one argument and feeds it to a function derived from a quoted list cached in
 * xxxxx.m4420. It matches, binds and builds in the same steps as the Key map, differing only in
 * that list.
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
	public class ASPTypeLibrary_IVariantDictionary_Remove: ClosureAtom{

		public ASPTypeLibrary_IVariantDictionary_Remove(Environment env) : base(env)
		{


		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){

			Environment nenv = null;
			Flowable newenvq = MatchArguments (args, nenv, globals);
			// A wrong argument count throws rather than returning an empty stream.
			if (newenvq == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			nenv = env.adjoin(newenvq.getHead() as Frame);
			// The function returned by xxxx.z14413, given xxxx.z14243's result on the quoted list,
			// is applied to the single value bound to xxxx.m4370.
			return (nenv.lookupVariable(xxxx.z14413).apply(nenv.lookupVariable(xxxx.z14243).apply(QuotedArgument(), null, globals).crossAppend(Compound.nil), null, globals).apply(nenv.lookupVariable(xxxx.m4370).crossCons(Compound.nil), null, globals));
		}

		public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
				Frame cframe = PairFrame.nil;
				// True only for a one-element list such as (a); () or (a b) give the empty stream.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
				cframe = cframe.addBinding (new Binding(xxxx.m4370,  exp.car ));
				return cframe;
				}
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The list is created from xxxxx.z14419 on first use and stored in xxxxx.m4420, so later
		/// calls reuse the same instance.
		/// </summary>
		private static Compound QuotedArgument(){
				Compound quoted = xxxxx.m4420;
				if(quoted == null) {
						quoted = new Compound(xxxxx.z14419, Compound.nil);
						xxxxx.m4420 = quoted;
				}
				return quoted;
		}


	}
}
