/*
 * Defines a type constructor under MathAbs whose match accepts only a one-element compound and
 * binds that element to Expression. The instance also registers itself under RDoubleExpression.
 * execbody adds ConsStreamClosure 0 under ExpressionType and 1 under ResTo while the environment
 * is uninitialized.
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
	public class SingleElementTypeConstructor : TypeConstructor{
		#region Constructor
		public SingleElementTypeConstructor(Environment e, Globals g) : base( KablokSymbols.MathAbs )
		{
			env=e;
			globals=g;
			type=KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
		#endregion
		public static Flowable DefineFirstElement( SymbolAtom functor, Environment env, Globals globals ){
			// Construction also defines RDoubleExpression in env, alongside the functor binding
			// made here.
			return env.defineVariable(functor,new SingleElementTypeConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals){
			if(!env.IsInitialized()){
				env.defineMethod(KablokSymbols.ExpressionType, new ConsStreamClosure( 0, env, globals ));
				env.defineMethod(KablokSymbols.ResTo, new ConsStreamClosure( 1, env, globals ));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame cframe=PairFrame.nil;
			// Accepts a non-empty list whose cdr is Compound.nil. Example: (x) binds Expression to
			// x, while () and (x y) both fall to the empty stream.
			if(!(((exp==Compound.nil)||(exp.cdr!=Compound.nil))))
			{
				cframe=cframe.addBinding(new Binding(KablokSymbols.Expression, exp.car));
				return cframe;
			}
			else{
				// The empty stream is what this match returns when the compound does not have
				// exactly one element.
				return KStream.theEmptyStream;
			}
		}
	}
}
