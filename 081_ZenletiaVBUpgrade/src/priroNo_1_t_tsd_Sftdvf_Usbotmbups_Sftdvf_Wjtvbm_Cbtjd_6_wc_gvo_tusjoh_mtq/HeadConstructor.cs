/*
 * Defines a type constructor that matches one-element expressions and gives its instances three
 * methods backed by ConsClosure. match binds the sole element to m35414, which ConsClosure id 2
 * later reads. execbody attaches the closures with ids 0, 1 and 2 unless env reports it is already
 * initialized.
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
	public class HeadConstructor : TypeConstructor{
		public static  Flowable DefineHeadConstructor(SymbolAtom functor, Environment env, Globals globals)	{
			return env.defineVariable(functor, new HeadConstructor(env,globals));		}
		public override void  execbody(Environment env, Globals globals)	{
			if (!env.IsInitialized()){
				env.defineMethod(ClosureSymbols.m35356,new ConsClosure(0, env, globals));
				env.defineMethod(ClosureSymbols.z135361,new ConsClosure(1, env, globals));
				env.defineMethod(ClosureSymbols.z135365,new ConsClosure(2, env, globals));
			}		}
		public override Flowable match(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;
			Boolean negation= false;
			// True for nil or for more than one element, so only a list of exactly one element
			// matches.
			negation = exp==Compound.nil? true : exp.cdr!=Compound.nil;
			if(!negation){
				cframe = cframe.addBinding(new Binding(ClosureSymbols.m35414, exp.car as Flowable));
				return cframe;			}else{
				return KStream.theEmptyStream;			}		}
		public HeadConstructor(Environment e, Globals g)	: base(ClosureSymbols.m35480)	{
			env = e;
			globals = g;
			type = ClosureSymbols.m35346;
			// Besides the functor binding made in DefineHeadConstructor, each instance also binds
			// itself under m35346 in the same environment.
			e.defineVariable(ClosureSymbols.m35346,this);		}
	}
}
