/*
 * Maps a one-argument call to an expression built by functions found in the closure's environment.
 * BindArguments binds the single argument to m4370. apply then adjoins that frame to the captured
 * environment and evaluates; any other argument count throws.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{	
	[Serializable]
	public class ASPTypeLibrary_IReadCookie_Path : ClosureAtom
	{
		public ASPTypeLibrary_IReadCookie_Path(Kablok.Runtime.evaluator.environments.Environment env):
			base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			
 Kablok.Runtime.evaluator.environments.Environment env=null;
			Flowable tmp_1 = BindArguments( args,  env,  globals);
			// Anything other than exactly one argument makes BindArguments return the empty
			// stream, which is reported as "Map out the language".
			if (tmp_1 == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			
			
			env = this.env.adjoin(((Frame)tmp_1.getHead()) );
			// z14243 is called with the constant list xxxxx.m4548, which is built on first use.
			// z14371 is applied to that result, and what it returns is applied to a one-element
			// list holding the bound argument.
			return env.lookupVariable((Atom)xxxx.z14371).apply(env.lookupVariable((Atom)xxxx.z14243).apply((xxxxx.m4548 == null) ?(xxxxx.m4548 = new Compound(((Sexp)xxxxx.z14547),((Compound)Compound.nil))):(xxxxx.m4548),null,globals).crossAppend(((Flowable)Compound.nil)),null,globals).apply(env.lookupVariable((Atom)xxxx.m4370).crossCons(((Flowable)Compound.nil)), null, globals);
		}
		
		public Flowable BindArguments( Compound exp,  Kablok.Runtime.evaluator.environments.Environment env,  Globals globals) {
			Frame cframeCA;
			cframeCA = ((Frame)PairFrame.nil);
			if ( (exp ==  Compound.nil) ||  !( exp.cdr == Compound.nil ) ) {
				return KStream.theEmptyStream;
			}
			cframeCA = cframeCA.addBinding(((Binding)new Binding(((SymbolAtom)xxxx.m4370),((Flowable)exp.car))));
			return cframeCA;
		}
	}
}
