/*
 * Defines a type constructor under MathAtan that accepts any compound and binds it whole, as a
 * SegmentAtom, to Parametros. Construction also stores the instance under RDoubleExpression. If
 * the environment is not yet initialized, execbody attaches FilterClosure instances, id 0 under
 * ExpressionType and id 1 under ResTo.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[Serializable]
	public class SegmentTypeConstructor : TypeConstructor{
		#region Constructor
		public SegmentTypeConstructor(Environment e, Globals g) : base( KablokSymbols.MathAtan )
		{
			env=e;
			globals=g;
			type=KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
		#endregion
		public static Flowable DefineSegment( SymbolAtom functor, Environment env, Globals globals ){
			// Two names end up bound in env: functor here, and RDoubleExpression inside the
			// constructor.
			return env.defineVariable(functor,new SegmentTypeConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals){
			if(!env.IsInitialized()){
				env.defineMethod(KablokSymbols.ExpressionType, new FilterClosure( 0, env, globals ));
				env.defineMethod(KablokSymbols.ResTo, new FilterClosure( 1, env, globals ));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame cframe=PairFrame.nil;
			// Matching cannot fail; every compound, including Compound.nil, produces a frame.
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals){
			// Binds the entire input as one segment under Parametros in a new frame.
			cframe=cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom( exp,Compound.nil )));
			return cframe;
		}
	}
}
