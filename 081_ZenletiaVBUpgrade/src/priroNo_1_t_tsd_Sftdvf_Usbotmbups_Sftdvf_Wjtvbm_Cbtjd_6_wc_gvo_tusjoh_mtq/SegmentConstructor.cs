/*
 * Defines a type constructor whose match takes the whole expression as one segment, with
 * FlattenClosure methods attached. MatchSegment wraps the expression in a SegmentAtom bound to
 * z135489, which FlattenClosure id 2 reads. execbody registers closures 0, 1 and 2 while env is
 * uninitialized.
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
	public class SegmentConstructor : TypeConstructor{
		public static  Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)	{
			return env.defineVariable(functor, new SegmentConstructor(env,globals));		}
		public override void  execbody(Environment env, Globals globals)	{
			if (!env.IsInitialized()){
				env.defineMethod(ClosureSymbols.m35356,new FlattenClosure(0, env, globals));
				env.defineMethod(ClosureSymbols.z135361,new FlattenClosure(1, env, globals));
				env.defineMethod(ClosureSymbols.z135365,new FlattenClosure(2, env, globals));
			}		}
		public override Flowable match(Compound exp, Environment env, Globals globals)	{
			Frame cframe = PairFrame.nil;
			return MatchSegment(exp, exp, cframe, env, globals);		}
		public  Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)	{
			// There is no length check here, unlike the pair constructors, so this returns a
			// one-binding frame rather than the empty stream.
			cframe = cframe.addBinding(new Binding(ClosureSymbols.z135489,new SegmentAtom(exp, Compound.nil as Compound)));
			return cframe;		}
		public SegmentConstructor(Environment e, Globals g)	: base(ClosureSymbols.z135499)	{
			env = e;
			globals = g;
			// Unlike the other constructors, the type and the self binding use m35500 rather than
			// m35346.
			type = ClosureSymbols.m35500;
			e.defineVariable(ClosureSymbols.m35500,this);		}
	}
}
