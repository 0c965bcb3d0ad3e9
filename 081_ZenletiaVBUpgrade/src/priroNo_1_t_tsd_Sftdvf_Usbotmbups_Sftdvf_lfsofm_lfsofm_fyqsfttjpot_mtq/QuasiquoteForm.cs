/*
 * Matches an expression that AMHelper.isType accepts as RReal or as RInteger, and registers itself
 * under RNumber. The RReal check runs at once. The RInteger check is held in a promise that call
 * label 0 resolves, and the two outcomes are interleaved into one stream. No bindings are made, so
 * each success carries the empty frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq 
{
	[Serializable()]				
	public class QuasiquoteForm:Property
	{
		public Flowable MatchReal(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RReal, exp, env, globals))
				return cframe;
			else return KStream.theEmptyStream;
		}
	
		public Flowable MatchInteger(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RInteger, exp, env, globals))
				return cframe;
			else return KStream.theEmptyStream;
		}
	
		//The meat
		public Flowable MatchNumber(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame saveframe=cframe;
			Flowable ret=null;
			ret=MatchReal(exp,cframe,env,globals);
			// The RInteger check is not run here. It is wrapped with the original frame for the
			// promise to run.
			return ret.interleave(new GenericPromise(this,0,exp,saveframe,env,globals));
		}
	
	
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval=null;
			switch(label)
			{
				case 0:
					// state holds exp, frame, env and globals, in the order the promise in
					// MatchNumber was built with.
					retval=MatchInteger((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
	
			}
			return retval;
		}
	
		public QuasiquoteForm(Environment e,Globals g)
		{
			env=e;
			globals=g;
			type=ExpressionSymbols.RNumber;
			env.defineVariable(type,this);
		}
		//The meat
		//responsible for matching one statement in AML
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable retval=null;
			Frame cframe=PairFrame.nil;
			retval=MatchNumber(exp,cframe,env,globals);
			return retval;
		}
	
	}
}
