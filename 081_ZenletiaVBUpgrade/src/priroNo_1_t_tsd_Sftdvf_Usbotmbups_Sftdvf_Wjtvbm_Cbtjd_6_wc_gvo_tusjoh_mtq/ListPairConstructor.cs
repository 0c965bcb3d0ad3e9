/*
 * Defines a type constructor for two-element expressions whose instances get three PairConsClosure
 * methods. match binds the first element to z135451 and the second to m35452, the names
 * PairConsClosure id 2 reads. execbody registers closures 0, 1 and 2 under z135453, z135361 and
 * z135365, only while env is not initialized.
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
	public class ListPairConstructor : TypeConstructor{
		public static  Flowable DefineListPairConstructor(SymbolAtom functor, Environment env, Globals globals)	{
			return env.defineVariable(functor, new ListPairConstructor(env,globals));		}
		public override void  execbody(Environment env, Globals globals)	{
			if (!env.IsInitialized()){
				env.defineMethod(ClosureSymbols.z135453,new PairConsClosure(0, env, globals));
				env.defineMethod(ClosureSymbols.z135361,new PairConsClosure(1, env, globals));
				env.defineMethod(ClosureSymbols.z135365,new PairConsClosure(2, env, globals));
			}		}
		public override Flowable match(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;
			// Any length other than 2 yields the empty stream instead of a frame. For (a b), a
			// binds to z135451 and b to m35452.
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(ClosureSymbols.z135451, exp.car as Flowable));
				exp = exp.cdr as Compound;
				cframe = cframe.addBinding(new Binding(ClosureSymbols.m35452, exp.car as Flowable));
				exp = exp.cdr as Compound;
				return cframe;			}else{
				return KStream.theEmptyStream;			}		}
		public ListPairConstructor(Environment e, Globals g)	: base(ClosureSymbols.z135463)	{
			env = e;
			globals = g;
			type = ClosureSymbols.m35346;
			// The new instance is bound under m35346 here, apart from the functor binding made in
			// DefineListPairConstructor.
			e.defineVariable(ClosureSymbols.m35346,this);		}
	}
}
