/*
 * Matches any expression that the CharP predicate accepts. smatch binds XSymbol to the expression.
 * FilterByPredicate then looks up CharP in the environment extended with that frame and applies it
 * to the value of XSymbol. The result decides whether the frame is kept or dropped. The
 * constructor defines this object under RChar.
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
    public class ForceForm : Property
    {
		public Flowable FilterByPredicate(Flowable matchresult,Environment env,Globals globals){
								if(matchresult==KStream.theEmptyStream)
										return KStream.theEmptyStream;
								Flowable result=null;
				result=ApplyPredicate(env.adjoin((Frame)matchresult),globals);
				// An empty result drops the match, and a single result is compared directly with
				// Globals.FALSE. A result with several values goes through flatmap to call, where
				// each non-FALSE value yields the original frame once.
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
											return env.lookupVariable(ExpressionSymbols.CharP).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(Compound.nil),null,globals);
				}
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
											cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,exp));
						return (Frame)cframe;
				}

		public override Flowable call(int label,Object[] state,Sexp arg){


			switch(label)
			{
				case(0):{
					// arg is one value produced by the predicate, and state[0] is the frame being
					// filtered.
					if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
				}
			}
			return null;
		}
		public ForceForm(Environment e,Globals g)
		{
						env=e;
						globals=g;
			type=ExpressionSymbols.RChar;
			env.defineVariable(ExpressionSymbols.RChar,this);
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
