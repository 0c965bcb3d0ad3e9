/*
 * Defines a type constructor for expressions of exactly two elements, whose instances get
 * CrossPairClosure methods. match binds the two elements, in order, to m35432 and z135433, the
 * values CrossPairClosure id 2 combines. execbody registers closures 0, 1 and 2 under m35356,
 * z135361 and z135365 while env is uninitialized.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq{
	[System.Serializable]
	public class PairConstructor : TypeConstructor{
		public static  Flowable DefinePairConstructor(SymbolAtom functor, Environment env, Globals globals)	{
			return env.defineVariable(functor, new PairConstructor(env,globals));		}
		public override void  execbody(Environment env, Globals globals)	{
			if (!env.IsInitialized()){
				env.defineMethod(ClosureSymbols.m35356,new CrossPairClosure(0, env, globals));
				env.defineMethod(ClosureSymbols.z135361,new CrossPairClosure(1, env, globals));
				env.defineMethod(ClosureSymbols.z135365,new CrossPairClosure(2, env, globals));
			}		}
		public override Flowable match(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;
			// For example, (x y) gives a frame with m35432 bound to x and z135433 bound to y,
			// while (x) or (x y z) gives the empty stream.
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(ClosureSymbols.m35432, exp.car as Flowable));
				exp = exp.cdr as Compound;
				cframe = cframe.addBinding(new Binding(ClosureSymbols.z135433, exp.car as Flowable));
				exp = exp.cdr as Compound;
				return cframe;			}else{
				return KStream.theEmptyStream;			}		}
		public PairConstructor(Environment e, Globals g)	: base(ClosureSymbols.z135443)	{
			env = e;
			globals = g;
			type = ClosureSymbols.m35346;
			// Each instance binds itself under m35346 as well as under the functor given to
			// DefinePairConstructor.
			e.defineVariable(ClosureSymbols.m35346,this);		}
	}
}
