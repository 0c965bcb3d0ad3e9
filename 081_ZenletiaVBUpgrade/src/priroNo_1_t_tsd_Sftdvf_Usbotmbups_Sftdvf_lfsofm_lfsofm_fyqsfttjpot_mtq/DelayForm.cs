/*
 * Recognises one fixed shape, (New (String) (Param (CharConstant 0) c)) with c of type
 * RConstantExpression, and returns a stream of frames. Each Match method checks one layer and
 * either returns the empty stream or hands off to the next. Where a first argument may yield
 * several frames, flatmap passes each frame into call, which resumes with the saved rest of the
 * list. No bindings are added, so a success is the empty starting frame. The constructor defines
 * this object in the environment under RConstantExpression.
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
    public class DelayForm : Property
    {
		/// <summary>
		/// A null result from the functor check means exp is not headed by New. Otherwise the
		/// argument list after the head goes to MatchNewArguments.
		/// </summary>
		public Flowable MatchNew(Sexp exp,Frame cframe,Environment env,Globals globals){
								exp=WfeHelper.wfeFunctorCheckExpression
									(exp,ExpressionSymbols.NewKeyword);
							if(exp!=null)
							{
										return MatchNewArguments(((Compound)exp).cdr,cframe,env,globals);
							}
					return (Flowable)KStream.theEmptyStream;
				}
/// <summary>
/// Needs at least one argument. The first must be a bare String form; the remaining list goes
/// through label 1 of call to MatchParamArgument, once for each frame the first match yields.
/// </summary>
public 		Flowable MatchNewArguments(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp==Compound.nil)
									return (Flowable)KStream.theEmptyStream;
							Flowable first=MatchStringType(exp.car,cframe,env,globals);
						return first.flatmap(new GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals}));
				}
public 		Flowable MatchParamArgument(Compound exp,Frame cframe,Environment env,Globals globals){
		// Accepts exactly one remaining argument, so (New (String)) and (New (String) p q) both
		// give no match.
		if(exp==Compound.nil||exp.cdr!=Compound.nil)
									return (Flowable)KStream.theEmptyStream;
						return MatchParam(exp.car,cframe,env,globals);
				}
		public Flowable MatchParam(Sexp exp,Frame cframe,Environment env,Globals globals){
								exp=WfeHelper.wfeFunctorCheckExpression
									(exp,ExpressionSymbols.ParamKeyword);
							if(exp!=null)
							{
										return MatchParamArguments(((Compound)exp).cdr,cframe,env,globals);
							}
					return (Flowable)KStream.theEmptyStream;
				}
public 		Flowable MatchParamArguments(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp==Compound.nil)
									return (Flowable)KStream.theEmptyStream;
							Flowable first=MatchCharConstant(exp.car,cframe,env,globals);
						return first.flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
				}
public 		Flowable MatchConstantArgument(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp==Compound.nil||exp.cdr!=Compound.nil)
									return (Flowable)KStream.theEmptyStream;
							Boolean isConstant=AMHelper.isType(ExpressionSymbols.RConstantExpression,exp.car,env,globals);
						if(!isConstant)
						{
										return (Flowable)KStream.theEmptyStream;
						}
						return (Frame)cframe;
				}
		public Flowable MatchCharConstant(Sexp exp,Frame cframe,Environment env,Globals globals){
								exp=WfeHelper.wfeFunctorCheckExpression
									(exp,ExpressionSymbols.CharConstantKeyword);
							if(exp!=null)
							{
										return MatchZeroArgument(((Compound)exp).cdr,cframe,env,globals);
							}
					return (Flowable)KStream.theEmptyStream;
				}
public 		Flowable MatchZeroArgument(Compound exp,Frame cframe,Environment env,Globals globals){
											// True only for a list of exactly one element equal to
											// AtomConstants.Zero. For example, (CharConstant 0)
											// matches, while (CharConstant) and (CharConstant 0 0)
											// fail.
											if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!exp.car.equalp(AtomConstants.Zero)))
						{
								return (Frame)cframe;
					}
		return (Flowable)KStream.theEmptyStream;
				}
		public Flowable MatchStringType(Sexp exp,Frame cframe,Environment env,Globals globals){
								exp=WfeHelper.wfeFunctorCheckExpression
									(exp,ExpressionSymbols.StringKeyword);
							if(exp!=null)
							{
										return MatchEmptyArguments(((Compound)exp).cdr,cframe,env,globals);
							}
					return (Flowable)KStream.theEmptyStream;
				}
public 		Flowable MatchEmptyArguments(Compound exp,Frame cframe,Environment env,Globals globals){
		if(exp==Compound.nil)
									return (Frame)cframe;
		return (Flowable)KStream.theEmptyStream;
				}

		public override Flowable call(int label,Object[] state,Sexp arg){


			// Only labels 0 and 1 are created in this class. state holds the rest of the argument
			// list, the environment and the globals, and arg is the frame from the step before.
			switch(label)
			{
				case(1):{
					return MatchParamArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				case(0):{
					return MatchConstantArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
			}
			return null;
		}
		public DelayForm(Environment e,Globals g)
		{
						env=e;
						globals=g;
			type=ExpressionSymbols.RConstantExpression;
			// This rule registers under the same type name as DoForm; both are kept, and whichever
			// is constructed later is tried first.
			env.defineVariable(ExpressionSymbols.RConstantExpression,this);
}


		public override Flowable smatch(Sexp exp, Environment env,Globals globals)
		{
			Flowable gen67 = null;
			Frame cframe = PairFrame.nil;
			gen67=MatchNew(exp,cframe,env,globals);
			return ((Flowable)gen67);
		}


	}
}
