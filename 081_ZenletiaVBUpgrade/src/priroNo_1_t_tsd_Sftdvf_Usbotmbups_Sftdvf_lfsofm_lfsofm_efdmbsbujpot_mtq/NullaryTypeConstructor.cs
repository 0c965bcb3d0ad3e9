/*
 * Builds a type constructor on CcElse that matches only an empty argument list and installs a
 * NullaryClosure as its ResTo method. Define binds a new instance under the given functor. The
 * constructor also binds RDirective in the same environment, so the most recent constructor built
 * there replaces any earlier RDirective value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

[System.Serializable]
public class NullaryTypeConstructor: TypeConstructor
{
	public static Flowable Define(SymbolAtom functor, Environment env,Globals globals) {
		return env.defineVariable(functor,new NullaryTypeConstructor(env,globals));
	}
	public override void execbody (Environment env, Globals globals) {
		if(!env.IsInitialized()){env.defineMethod(ParserSymbols.ResTo,new NullaryClosure(0,env,globals));}
	}
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame pe=PairFrame.nil;
		// () yields the empty frame as the single match; any argument at all yields the empty
		// stream.
		if(exp==Compound.nil){
			return pe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public NullaryTypeConstructor(Environment e, Globals g) : base(ParserSymbols.CcElse){env=e;globals=g;type=ParserSymbols.RDirective;e.defineVariable(ParserSymbols.RDirective,this);}
} 
}
