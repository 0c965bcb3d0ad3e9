/*
 * Matches an expression equal to one of three constants from SexpressionConstants: the VB user
 * control, form or MDI form name. It is registered as a Property under Vb6FormOrUsercontrolName.
 * smatch starts from the empty PairFrame.nil frame, and MatchAlternatives tests the user control
 * name at once, deferring the rest through a GenericPromise labelled 1. call resolves label 1 by
 * testing the form name and chaining label 0, which tests the MDI form name and ends the chain.
 * Each alternative returns the incoming frame on equality, with no bindings, and the empty stream
 * otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	[Serializable]
	public class Vb6FormOrUsercontrolProperty:Property
	{
		public Flowable MatchAlternatives( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			// ocframe keeps the starting frame for the deferred alternatives. It is stored with
			// exp, env and globals in the order that call casts them back.
			Frame ocframe=cframe;
			Flowable currentresult=null;
			currentresult= MatchVbUserControl(exp,cframe,env,globals);
			return currentresult.interleave(new GenericPromise(this, 1, new Object[]{exp,ocframe,env,globals}));
		}
		public Flowable MatchVbMdiForm( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.VbMdiFormName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchVbForm( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.VbFormName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchVbUserControl( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.VbUserControlName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}

//state variables:
//exp:Sexp
//cframe:Zenletia.Kablok.Runtime.evaluator.environments.Frame
//env:Environment
//globals:Globals
//end state variables
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable result=null;
			// Labels only decrease, so the chain always ends at case 0. The tests run in the order
			// user control, form, MDI form.
			switch(label)
			{
				case 1:
					result=MatchVbForm((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=result.interleave(new GenericPromise(this, 0, new Object[]{(Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
				case 0:
					result=MatchVbMdiForm((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}	
			return result;
		}
		/// <summary>
		/// Sets the inherited env, globals and type fields, then defines this instance in e under
		/// the same symbol it uses as its type.
		/// </summary>
		public Vb6FormOrUsercontrolProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{
			env=e; globals=g;
			type=SymbolCatalog.Vb6FormOrUsercontrolName;
			env.defineVariable(SymbolCatalog.Vb6FormOrUsercontrolName,this);
		}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			result=MatchAlternatives(exp,cframe,env,globals);
			return result;
		}
	}

}
