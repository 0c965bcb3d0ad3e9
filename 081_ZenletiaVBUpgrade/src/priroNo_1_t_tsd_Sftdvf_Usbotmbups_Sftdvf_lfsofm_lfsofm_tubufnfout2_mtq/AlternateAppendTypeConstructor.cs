/*
 * Defines a type constructor under the MathAcos name whose match accepts any compound and binds
 * the whole of it, as a segment, to Parametros. Constructing it also stores the instance in the
 * environment under RDoubleExpression. execbody attaches AlternateAppendClosure id 0 under
 * ExpressionType and id 1 under ResTo, but only while the environment is not yet initialized.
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
	public class AlternateAppendTypeConstructor : TypeConstructor{
		#region Constructor
		public AlternateAppendTypeConstructor(Environment e, Globals g) : base( KablokSymbols.MathAcos )
		{
			env=e;
			globals=g;
			type=KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
		#endregion
		public static Flowable DefineAlternateSegment( SymbolAtom functor, Environment env, Globals globals ){
			// The new constructor also defines RDoubleExpression in env during construction, so
			// this call binds two names.
			return env.defineVariable(functor,new AlternateAppendTypeConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals){
			if(!env.IsInitialized()){
				env.defineMethod(KablokSymbols.ExpressionType, new AlternateAppendClosure( 0, env, globals ));
				env.defineMethod(KablokSymbols.ResTo, new AlternateAppendClosure( 1, env, globals ));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame cframe=PairFrame.nil;
			// Never rejects: even Compound.nil gets a frame, so this match never returns the empty
			// stream.
			return BindSegmentForAlternate(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentForAlternate(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals){
			cframe=cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom( exp,Compound.nil )));
			return cframe;
		}
	}
}
