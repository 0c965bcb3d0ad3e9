/*
 * Matches any expression that the IntegerP predicate accepts. smatch binds XSymbol to the
 * expression in an empty frame. FilterByPredicate adjoins that frame to the environment, looks up
 * IntegerP there and applies it to the bound value. It returns the frame only for results that are
 * not FALSE. The constructor defines this object under RInteger.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
    [Serializable]
    public class MakePromiseForm : Property
    {
		public Flowable FilterByPredicate(Flowable matchresult,Environment env,Globals globals){
								if(matchresult==KStream.theEmptyStream)
										return KStream.theEmptyStream;
								Flowable result=null;
				result=ApplyPredicate(env.adjoin((Frame)matchresult),globals);
				// There are three cases. No result means no match. A single result counts as a
				// failure only when it is Globals.FALSE. For several results, flatmap sends each
				// one to call label 0, so the frame repeats once for each non-FALSE result.
				if(result==KStream.theEmptyStream){
										result=KStream.theEmptyStream;
				}else if(result.isSingletonStream()){
					if(result==Globals.FALSE){
										result=KStream.theEmptyStream;
					}else{
							result=matchresult;
					}
				}else{
					result=result.flatmap(new GenericInternalFunction(this,0,new Object[]{matchresult}));
				}
				return result;
				}
public 		Flowable ApplyPredicate(Environment env,Globals globals){
											return env.lookupVariable(ExpressionSymbols.IntegerP).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(Compound.nil),null,globals);
				}
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
											cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,exp));
						return (Frame)cframe;
				}

		public override Flowable call(int label,Object[] state,Sexp arg){


			switch(label)
			{
				case(0):{
					// state[0] is the match frame, which is returned unchanged when this predicate
					// value is not FALSE.
					if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
				}
			}
			return null;
		}
		public MakePromiseForm(Environment e,Globals g)
		{
						env=e;
						globals=g;
			type=ExpressionSymbols.RInteger;
			env.defineVariable(ExpressionSymbols.RInteger,this);
}


		public override Flowable smatch(Sexp exp, Environment env,Globals globals)
		{
			Flowable gen67 = null;
			Frame cframe = PairFrame.nil;
			gen67=FilterByPredicate(BindExpression(exp,cframe,env,globals),env,globals);
			return ((Flowable)gen67);
		}


	}
}
