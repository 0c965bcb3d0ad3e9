/*
 * Defines a type constructor for the MathAsin name that matches any compound by binding it whole,
 * as a SegmentAtom, to Parametros. The constructor also registers itself under RDoubleExpression.
 * execbody installs AppendStreamClosure 0 under ExpressionType and 1 under ResTo if the
 * environment is not yet initialized.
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
	public class AppendStreamTypeConstructor : TypeConstructor{
		#region Constructor
		public AppendStreamTypeConstructor(Environment e, Globals g) : base( KablokSymbols.MathAsin )
		{
			env=e;
			globals=g;
			type=KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
		#endregion
		/// <summary>
		/// Binds functor to a fresh constructor; construction itself adds the RDoubleExpression
		/// binding to the same env.
		/// </summary>
		public static Flowable DefineAppendSegment( SymbolAtom functor, Environment env, Globals globals ){
			return env.defineVariable(functor,new AppendStreamTypeConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals){
			// Guarded by IsInitialized, so the two methods are defined only while the environment
			// is not yet initialized.
			if(!env.IsInitialized()){
				env.defineMethod(KablokSymbols.ExpressionType, new AppendStreamClosure( 0, env, globals ));
				env.defineMethod(KablokSymbols.ResTo, new AppendStreamClosure( 1, env, globals ));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame cframe=PairFrame.nil;
			// Starts from an empty frame; the whole expression is passed as both exp and iseg.
			return BindSegmentForAppend(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentForAppend(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals){
			cframe=cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom( exp,Compound.nil )));
			return cframe;
		}
	}
}
