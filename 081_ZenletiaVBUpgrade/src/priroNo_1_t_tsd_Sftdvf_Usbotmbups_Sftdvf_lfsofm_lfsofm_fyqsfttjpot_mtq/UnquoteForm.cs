/*
 * Registers itself under RNumberExtended and matches any expression that AMHelper.isType accepts
 * as RNumber. It returns an empty frame on success and the empty stream otherwise.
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
	public class UnquoteForm:Property
	{
		public UnquoteForm(Environment e,Globals g)
		{
			env=e;
			globals=g;
			type=ExpressionSymbols.RNumberExtended;
			env.defineVariable(type,this);
		}
	
		//The meat
		//responsible for matching one statement in AML
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable retval=null;
			Frame cframe=PairFrame.nil;
			if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RNumber, exp, env, globals))
			{
				// No bindings are produced, so a match shows only as a non-empty result.
				retval=cframe;
	
				return retval;
			}
			else return KStream.theEmptyStream;
		}
	
	}
}
