/*
 * Matches any expression for which the NumberP predicate gives a non-FALSE result, and registers
 * itself under RReal. smatch binds the expression to XSymbol in a fresh frame. FilterByPredicate
 * then applies NumberP in an environment extended by that frame and keeps the frame only if the
 * result is not FALSE.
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
	public class LetSyntaxForm:Property
	{
		public Flowable ApplyNumberPredicate(Environment env,Globals globals)
		{
			// This runs in the adjoined environment, so XSymbol resolves to the expression that
			// BindSymbol bound.
			return env.lookupVariable(ExpressionSymbols.NumberP).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(Compound.nil),null, globals);
		}
	
		public Flowable FilterByPredicate(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable retval=null;
			retval=ApplyNumberPredicate(env.adjoin((Frame)matchresult),globals);
			if(retval==KStream.theEmptyStream)
				return KStream.theEmptyStream;
	
			// A single result is compared with FALSE directly. A multi-valued result goes through
			// call label 0 value by value, keeping the binding frame for each non-FALSE value.
			if(retval.isSingletonStream())
			{
				if(retval==Globals.FALSE)
				{
				return KStream.theEmptyStream;
			}
			else 				retval=matchresult;
	
			}
			else retval=retval.flatmap(new GenericInternalFunction(this,0,matchresult));
	
			return retval;
	
	
		}
	
		//collecting the vars
		public Flowable BindSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,exp));
			return cframe;
		}
	
	
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval=null;
			switch(label)
			{
				// state[0] is the binding frame that FilterByPredicate handed to the internal
				// function.
				case 0:
					if(arg!=Globals.FALSE)
						retval=(Flowable)state[0];
	
				else return KStream.theEmptyStream;
				break;
	
			}
			return retval;
		}
	
		public LetSyntaxForm(Environment e,Globals g)
		{
			env=e;
			globals=g;
			type=ExpressionSymbols.RReal;
			env.defineVariable(type,this);
		}
		//The meat
		//responsible for matching one statement in AML
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable retval=null;
			Frame cframe=PairFrame.nil;
			retval=FilterByPredicate(BindSymbol(exp,cframe,env,globals),env,globals);
			return retval;
		}
	
	}
}
