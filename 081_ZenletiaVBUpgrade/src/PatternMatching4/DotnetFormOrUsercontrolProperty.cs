/*
 * Recognises an expression equal to any of six constants from SexpressionConstants, and is
 * registered as a Property under DotnetFormOrUsercontrolName. smatch starts from the empty
 * PairFrame.nil frame and calls MatchAlternatives. That method tests the form type name at once
 * and defers the other five tests behind a GenericPromise. call then works through the deferred
 * tests by label, counting down from 4 to 0, and each case interleaves its own result with a
 * promise for the next lower label. No alternative adds bindings: a successful test yields the
 * incoming frame unchanged.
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
	public class DotnetFormOrUsercontrolProperty:Property
	{
		/// <summary>
		/// ocframe keeps the starting frame so the deferred alternatives begin from the same frame
		/// as the first test. The state array holds exp, frame, env and globals in the order that
		/// call casts them back.
		/// </summary>
		public Flowable MatchAlternatives( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			Frame ocframe=cframe;
			Flowable currentresult=null;
			currentresult= MatchFormTypeName(exp,cframe,env,globals);
			return currentresult.interleave(new GenericPromise(this, 4, new Object[]{exp,ocframe,env,globals}));
		}
		/// <summary>
		/// Each Match method is a plain equality test. On a match it returns the frame itself as
		/// the result, otherwise the empty stream, so a failed alternative adds nothing to the
		/// interleaved results.
		/// </summary>
		public Flowable MatchContainerControlName( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.ContainerControlName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchContainerControlTypeName( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.ContainerControlTypeName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchUserControlKey( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.UserControlKey)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchUserControlTypeName( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Environment env,  Globals globals)
		{
			if(!exp.equalp((Sexp)(SexpressionConstants.UserControlTypeName)))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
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
			// Label 4 is the first deferred step, set by MatchAlternatives. Each case passes the
			// same four state values on with the label lowered by one. The tests therefore run as
			// FormTypeName, FormKey, UserControlTypeName, UserControlKey,
			// ContainerControlTypeName, ContainerControlName.
			switch(label)
			{
				case 4:
					result=MatchFormKey((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=result.interleave(new GenericPromise(this, 3, new Object[]{(Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
				case 3:
					result=MatchUserControlTypeName((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=result.interleave(new GenericPromise(this, 2, new Object[]{(Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
				case 2:
					result=MatchUserControlKey((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=result.interleave(new GenericPromise(this, 1, new Object[]{(Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
				case 1:
					result=MatchContainerControlTypeName((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
					result=result.interleave(new GenericPromise(this, 0, new Object[]{(Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
				// ContainerControlName is the last alternative, so this case returns its result
				// without chaining another promise.
				case 0:
					result=MatchContainerControlName((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}	
			return result;
		}
		/// <summary>
		/// Stores the environment and globals in the inherited fields and sets the type symbol. It
		/// then defines this instance in e as a variable under that same symbol.
		/// </summary>
		public DotnetFormOrUsercontrolProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{
			env=e; globals=g;
			type=SymbolCatalog.DotnetFormOrUsercontrolName;
			env.defineVariable(SymbolCatalog.DotnetFormOrUsercontrolName,this);
		}
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable result=null;
			// Matching always begins with no bindings; the env and globals parameters here shadow
			// the fields set by the constructor.
			Frame cframe=PairFrame.nil;
			result=MatchAlternatives(exp,cframe,env,globals);
			return result;
		}
	}

}
