/*
 * Matches an expression equal to the FormTypeName or FormKey constant, and is registered as a
 * Property under DotnetFormName. smatch starts from the empty frame, and MatchAlternatives tests
 * FormTypeName directly. The FormKey test is deferred behind a GenericPromise with label 0, which
 * call resolves. A match yields the incoming frame with no new bindings; a miss yields the empty
 * stream.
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
	public class DotnetFormProperty:Property
	{
		public Flowable MatchAlternatives( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			Frame ocframe=cframe;
			Flowable currentresult=null;
			currentresult= MatchFormTypeName(exp,cframe,env,globals);
			// Label 0 is the only deferred alternative. The state array holds exp, the original
			// frame, env and globals in the order that call casts them.
			return currentresult.interleave(new GenericPromise(this, 0, new Object[]{exp,ocframe,env,globals}));
		}
		public Flowable MatchFormKey( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.FormKey)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchFormTypeName( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.FormTypeName)))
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
			switch(label)
			{
				// FormKey is the last alternative, so no further promise is chained.
				case 0:
					result=MatchFormKey((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}	
			return result;
		}
		public DotnetFormProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{
			env=e; globals=g;
			type=SymbolCatalog.DotnetFormName;
			env.defineVariable(SymbolCatalog.DotnetFormName,this);
		}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable result=null;
			// Matching begins from PairFrame.nil, so a successful result carries no bindings.
			Frame cframe=PairFrame.nil;
			result=MatchAlternatives(exp,cframe,env,globals);
			return result;
		}
	}

}
