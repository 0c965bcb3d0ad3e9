/*
 * Matches a two-element list whose head is one of six value keywords (HexValueKeyword,
 * OctValueKeyword, LngValueKeyword, DecValueKeyword, SngValueKeyword, DblValueKeyword), given bare
 * or as a typed expression, and registers itself under RNumberExtended. smatch checks
 * well-formedness, then MatchList tries the head against a promise chain of keyword checks and
 * passes each resulting frame to MatchListTail. The promises and internal function call back
 * through call by label, so the labels used there and in the matchers must agree.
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
	public class DefineSyntaxForm:Property
	{
		/// <summary>
		/// Returns the incoming frame unchanged if exp is DblValueKeyword itself or a typed
		/// expression wrapping it, and the empty stream otherwise. The other five keyword matchers
		/// have the same shape.
		/// </summary>
		public Flowable MatchDbl(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.DblValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.DblValueKeyword)))
	
	
				return cframe;
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchHex(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.HexValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.HexValueKeyword)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		public Flowable MatchLng(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.LngValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.LngValueKeyword)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		public Flowable MatchDec(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.DecValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.DecValueKeyword)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		public Flowable MatchSng(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.SngValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.SngValueKeyword)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		public Flowable MatchOct(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.equalp(ExpressionSymbols.OctValueKeyword)||(exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.OctValueKeyword)))
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		/// <summary>
		/// For each frame from matching the head, label 5 of call runs MatchListTail on the rest of
		/// the list. An empty list fails at once.
		/// </summary>
		public Flowable MatchList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				return KStream.theEmptyStream;
			return MatchValueKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
		}
	
	
		/// <summary>
		/// exp is the rest of the list after the keyword, and the match passes only when it holds
		/// exactly one element. For (Hex a) the rest is (a), whose cdr is nil, so it passes. (Hex)
		/// and (Hex a b) both fail.
		/// </summary>
		public Flowable MatchListTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
	
	
		//The meat begin
		public Flowable MatchValueKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only the Hex check runs here. The others are held in a promise chain, with labels 4,
			// 3, 2, 1 and 0 trying Oct, Lng, Dec, Sng and Dbl, and each stage is interleaved with
			// the next.
			Frame saveframe=cframe;
			Flowable ret=null;
			ret=MatchHex(exp,cframe,env,globals);
			return ret.interleave(new GenericPromise(this,4,exp,saveframe,env,globals));
		}
	
	
		public Flowable MatchWellFormed(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result rejects the expression. Otherwise the returned expression replaces exp
			// and is treated as a list.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchList((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Promise state holds exp, frame, env and globals in that order. For label 5 it holds the
		/// rest of the list, env and globals, and the frame from the keyword match arrives as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval=null;
			switch(label)
			{
				case 5:
					retval=MatchListTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
	
				case 4:
					retval=MatchOct((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])));
					break;
	
				case 3:
					retval=MatchLng((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])));
					break;
	
				case 2:
					retval=MatchDec((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])));
					break;
	
				case 1:
					retval=MatchSng((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])));
					break;
	
				case 0:
					// Dbl is the last alternative, so nothing further is scheduled.
					retval=MatchDbl((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
	
			}
			return retval;
	
		}
	
		public DefineSyntaxForm(Environment e,Globals g)
		{
			env=e;
			globals=g;
			type=ExpressionSymbols.RNumberExtended;
			// UnquoteForm registers under this same symbol.
			env.defineVariable(type,this);
		}
		//The meat
		//responsible for matching one statement in AML
		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
			Flowable retval=null;
			// None of the matchers add bindings, so any success returns this empty frame.
			Frame cframe=PairFrame.nil;
			retval=MatchWellFormed(exp,cframe,env,globals);
			return retval;
		}
	
	}
}
