/*
 * Matches (Cast k e1 ... en), where k is of type RConstantExpression and at least one element
 * follows it. FromType is bound to a segment of the elements before the last one, and ToType to
 * the last element. MatchSegment walks the list, widening the segment until exactly one element
 * remains. It then returns that frame interleaved with a promise that retries from the next
 * position. The constructor defines this object under RConstantExpression.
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
    public class DoForm : Property
    {
		public Flowable MatchCast(Sexp exp,Frame cframe,Environment env,Globals globals){
								exp=WfeHelper.wfeFunctorCheckExpression
									(exp,ExpressionSymbols.CastKeyword);
							if(exp!=null)
							{
										return MatchCastArguments(((Compound)exp).cdr,cframe,env,globals);
							}
					return (Flowable)KStream.theEmptyStream;
				}
public 		Flowable MatchCastArguments(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp==Compound.nil)
									return (Flowable)KStream.theEmptyStream;
							Boolean gen61=false;
							gen61 = AMHelper.isType(ExpressionSymbols.RConstantExpression,((Compound)exp).car,env,globals);
						if(!(Boolean)gen61)
						{
										return (Flowable)KStream.theEmptyStream;
						}
						exp=((Compound)exp).cdr;
						return MatchSegment(exp,exp,cframe,env,globals);
				}
/// <summary>
/// Take (Cast k a b c): iseg is (a b c). Tries at (a b c) and (b c) fail, and the segment grows to
/// a, then to a b. At (c), ToType binds c. The promise restarts from nil with prevframe, which has
/// no FromType binding, and yields nothing because MatchLastElement rejects the empty list.
/// </summary>
public 		Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
																Frame prevframe=cframe;
							Flowable tcargo=null;
							SegmentAtom segment=new SegmentAtom(iseg,exp);
					cframe=cframe.addBinding(new Binding(ExpressionSymbols.FromType,segment));
			while(exp!=Compound.nil)
			{
						tcargo=MatchLastElement(exp,cframe,env,globals);
		if(tcargo!=KStream.theEmptyStream)
		{
									return tcargo.interleave(new GenericPromise(this,0,new Object[]{exp,iseg,prevframe,env,globals}));
					}
						exp=((Compound)exp).cdr;
					segment.setEnd(exp);
			}
		return (Flowable)MatchLastElement(exp,cframe,env,globals);
				}
public 		Flowable MatchLastElement(Compound exp,Frame cframe,Environment env,Globals globals){
											// Succeeds only when exactly one element is left; that
											// element becomes ToType.
											if(!(exp==Compound.nil||(((Compound)exp).cdr!=Compound.nil)))
						{
								cframe=cframe.addBinding(new Binding(ExpressionSymbols.ToType,((Compound)exp).car));
								return (Frame)cframe;
					}
		return (Flowable)KStream.theEmptyStream;
				}

		public override Flowable call(int label,Object[] state,Sexp arg){


			switch(label)
			{
				case(0):{
					return MatchSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				}
			}
			return null;
		}
		public DoForm(Environment e,Globals g)
		{
						env=e;
						globals=g;
			type=ExpressionSymbols.RConstantExpression;
			env.defineVariable(ExpressionSymbols.RConstantExpression,this);
}


		public override Flowable smatch(Sexp exp, Environment env,Globals globals)
		{
			Flowable gen67 = null;
			Frame cframe = PairFrame.nil;
			gen67=MatchCast(exp,cframe,env,globals);
			return ((Flowable)gen67);
		}


	}
}
