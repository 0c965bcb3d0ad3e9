/*
 * Implements four pattern-directed rewrite rules, selected by closureid, that match an argument
 * list and build a result from the bindings. apply runs the matcher for the chosen rule. Each
 * matcher walks the list left to right, adds bindings to a fresh frame, and returns
 * KStream.theEmptyStream as soon as a shape test fails. On a match, the builder calls functions
 * looked up in the closure's environment, extended with that frame. Rule 0's multi-step match, and
 * the Callxoperator mode, continue through flatmap with GenericInternalFunction objects whose
 * numeric label routes back into call.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq{
	/// <summary>
	/// Serializable closure: closureid picks the rule, and env, inherited from ClosureAtom, is the
	/// environment every builder extends with a matched frame.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure : ClosureAtom 
	{
		/// <summary>
		/// Rule 3 matcher: accepts exactly (TRUE prefix string), binds Prefix to the second element
		/// and hands the third to DispatchTrueBody. A missing TRUE, a short list or any extra
		/// element gives the empty stream.
		/// </summary>
		public  Flowable MatchWhenTrue(Compound exp,Environment env,Globals globals)
		{
			var cframe = PairFrame.nil as Frame;
			if(exp!=Compound.nil && exp.car.equalp(Globals.TRUE as Sexp))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(LispSymbols.Prefix,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			// Requiring exp.cdr to be nil makes the string the last element, so a list of four or
			// more elements fails.
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return DispatchTrueBody(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Only a StringAtom goes on; toCharList turns it into a Compound so the character patterns
		/// can walk it like any other list.
		/// </summary>
		public  Flowable DispatchTrueBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is StringAtom)
				return MatchHeadedSegment(((StringAtom) exp).toCharList(),cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Fails on an empty string, so a match needs at least one character. For the characters (a
		/// b c), Firstletter is a and Name holds the segment (b c).
		/// </summary>
		public  Flowable MatchHeadedSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(LispSymbols.Firstletter,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			return BindRemainderSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Wraps the remaining characters, possibly none, in a SegmentAtom ending at Compound.nil,
		/// so a one-character string binds Name to an empty segment. The returned frame is itself
		/// the match result.
		/// </summary>
		public  Flowable BindRemainderSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(LispSymbols.Name,new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Firstletter goes through the function bound to CharUpcase, is consed onto the spliced
		/// Name segment and passed to StringSym, and StringAppend receives Prefix followed by that
		/// value. All symbols, functions included, are looked up in env, so env must already hold a
		/// matched frame.
		/// </summary>
		public  Flowable BuildTrueExpansion(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.CharUpcase).apply(env.lookupVariable(LispSymbols.Firstletter).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.Name).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Rule 2 matcher: same outer shape as MatchWhenTrue, but the first element must equal
		/// Globals.FALSE and the string goes to the keyword check.
		/// </summary>
		public  Flowable MatchWhenFalse(Compound exp,Environment env,Globals globals)
		{
			var cframe = PairFrame.nil as Frame;
			if(exp!=Compound.nil && exp.car.equalp(Globals.FALSE as Sexp))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(LispSymbols.Prefix,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return DispatchFalseBody(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		public  Flowable DispatchFalseBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is StringAtom)
				return MatchFalseKeywords(((StringAtom) exp).toCharList(),cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Requires the character list to start with ConversionConstants.GChar, EChar, TChar and
		/// UnderscoreChar in that order, each compared with equalp; running out of characters or a
		/// differing character at any step fails.
		/// </summary>
		public  Flowable MatchFalseKeywords(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// cond is true on failure, so the !cond branch is the one that advances past the
			// character.
			bool cond=exp==Compound.nil || !exp.car.equalp(ConversionConstants.GChar as Sexp);
			if(!cond)
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			cond=exp==Compound.nil || !exp.car.equalp(ConversionConstants.EChar as Sexp);
			if(!cond)
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			cond=exp==Compound.nil || !exp.car.equalp(ConversionConstants.TChar as Sexp);
			if(!cond)
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			cond=exp==Compound.nil || !exp.car.equalp(ConversionConstants.UnderscoreChar as Sexp);
			if(!cond)
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;

			// Whatever follows the four characters, even nothing, becomes the Name segment.
			return BindSegmentAfterKeywords(exp,exp,cframe,env,globals);
		}

		public  Flowable BindSegmentAfterKeywords(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(LispSymbols.Name,new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// StringAppend gets three values: Prefix passed through StringDowncase,
		/// ConversionConstants.UnderscoreText, and StringSym applied to the Name segment spliced
		/// into a list.
		/// </summary>
		public  Flowable BuildFalseExpansion(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.StringDowncase).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(Compound.nil),null,globals).crossCons(ConversionConstants.UnderscoreText .crossCons(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.Name).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
		}

		/// <summary>
		/// Rule 1 matcher: accepts a list of exactly three elements whose first equals FALSE, and
		/// binds Prefix and Name to the other two without checking their types.
		/// </summary>
		public  Flowable MatchConditionalPair(Compound exp,Environment env,Globals globals)
		{
			var cframe = PairFrame.nil as Frame;
			// The length is checked before any car or cdr is read, so the three steps below stay
			// within the list.
			bool cond=exp.Length()==3;
			if(cond)
			{
				cond=exp.car.equalp(Globals.FALSE as Sexp);
				if(!(cond))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LispSymbols.Prefix,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(LispSymbols.Name,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Like BuildFalseExpansion, but Name is passed as is rather than through StringSym, since
		/// here it is one element, not a character segment.
		/// </summary>
		public  Flowable BuildConditionalExpansion(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.StringDowncase).apply(env.lookupVariable(LispSymbols.Prefix).crossCons(Compound.nil),null,globals).crossCons(ConversionConstants.UnderscoreText .crossCons(env.lookupVariable(LispSymbols.Name).crossCons(Compound.nil))),null,globals);
		}

		/// <summary>
		/// Rule 0 entry: the argument list must hold exactly one element, which is then checked for
		/// a CallAtom head.
		/// </summary>
		public  Flowable MatchSingleArgumentA(Compound exp,Environment env,Globals globals)
		{
			var cframe = PairFrame.nil as Frame;
			if(exp==Compound.nil || exp.cdr!=Compound.nil)
				return KStream.theEmptyStream;

			return CheckFunctorHeadA(exp.car,cframe,env,globals);
		}

		public  Flowable CheckFunctorHeadA(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The helper's result is tested for null; otherwise it is read as a Compound whose cdr
			// holds the arguments after the functor.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.CallAtom as Sexp))!=null)
				return ChainRemainingArgumentsA((exp as Compound).cdr,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		public  Flowable ChainRemainingArgumentsA(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the first argument as StrcompFunc and keeps the frame only if
			// ResolveMatchResultB accepts it. Each surviving frame continues at label 4 in call,
			// with the remaining arguments, env and globals carried in state.
			if(exp!=Compound.nil)
				return ResolveMatchResultB(BindFirstArgument(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Reached from label 4: the remaining arguments must be exactly one element, headed by
		/// ParamListAtom.
		/// </summary>
		public  Flowable MatchSingleArgumentB(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil || exp.cdr!=Compound.nil)
				return KStream.theEmptyStream;

			return CheckFunctorHeadB(exp.car,cframe,env,globals);
		}

		public  Flowable CheckFunctorHeadB(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.ParamListAtom as Sexp))!=null)
				return ChainRemainingArgumentsB((exp as Compound).cdr,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// The first ParamList argument must itself be a CallAtom form. Frames that match it
		/// continue at label 3 with the ParamList arguments after it.
		/// </summary>
		public  Flowable ChainRemainingArgumentsB(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return CheckFunctorHeadC(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds ClassName to the next element and Comptype to everything after it as a segment,
		/// which may be empty; no element at all fails.
		/// </summary>
		public  Flowable BindLeadingArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(LispSymbols.ClassName,exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;

			return BindRemainderSegmentB(exp,exp,cframe,env,globals);
		}

		public  Flowable BindRemainderSegmentB(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(LispSymbols.Comptype,new SegmentAtom(exp,Compound.nil)));
		}

		public  Flowable CheckFunctorHeadC(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.CallAtom as Sexp))!=null)
				return ChainRemainingArgumentsC((exp as Compound).cdr,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds Typename to the CallAtom form's first argument, filters with ResolveMatchResultA,
		/// and continues at label 2 with that form's remaining arguments.
		/// </summary>
		public  Flowable ChainRemainingArgumentsC(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return ResolveMatchResultA(BindMatchedHead(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Reached from label 2: the remaining arguments must be a single ParamListAtom form.
		/// </summary>
		public  Flowable MatchSingleArgumentC(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil || exp.cdr!=Compound.nil)
				return KStream.theEmptyStream;

			return CheckFunctorHeadD(exp.car,cframe,env,globals);
		}

		public  Flowable CheckFunctorHeadD(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.ParamListAtom as Sexp))!=null)
				return BindSingleArgument((exp as Compound).cdr,cframe,env,globals);
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// The ParamList must hold exactly one element, which is bound to P; zero elements, or two
		/// or more, fail.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(LispSymbols.P,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Guard step: runs EvaluateMatchCheck with the candidate frame adjoined to env, and
		/// returns the frame itself when the check passes. An empty result fails; a singleton
		/// passes unless it is Globals.FALSE; a longer stream is flatmapped through label 1, which
		/// yields the frame once for each element other than FALSE.
		/// </summary>
		public  Flowable ResolveMatchResultA(Flowable matchresult,Environment env,Globals globals)
		{
			bool cond=matchresult!=KStream.theEmptyStream;
			if(!(cond))
				return KStream.theEmptyStream;

			Flowable final;
			final=null;

			final=EvaluateMatchCheck(env.adjoin(matchresult as Frame),globals);
			cond=final==KStream.theEmptyStream;
			if(!(cond))
			{
				cond=final.isSingletonStream();
				if(cond)
				{
					// For a singleton, the stream object itself is compared with Globals.FALSE.
					cond=final!=Globals.FALSE;
					if(cond)
						return matchresult;
					final=KStream.theEmptyStream;
				}
				else
					final=final.flatmap(new GenericInternalFunction(this,1,matchresult));
			}
			else
				final=KStream.theEmptyStream;

			return final;
		}

		/// <summary>
		/// Calls the function bound to IsVbaTypenamePattern with the current Typename binding as
		/// its only argument.
		/// </summary>
		public  Flowable EvaluateMatchCheck(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.IsVbaTypenamePattern).apply(env.lookupVariable(LispSymbols.Typename).crossCons(Compound.nil),null,globals);
		}

		public  Flowable BindMatchedHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(LispSymbols.Typename,exp));
			return cframe;
		}

		/// <summary>
		/// Same guard shape as ResolveMatchResultA, but uses InvokeSecondaryMatch and label 0.
		/// </summary>
		public  Flowable ResolveMatchResultB(Flowable matchresult,Environment env,Globals globals)
		{
			bool cond=matchresult!=KStream.theEmptyStream;
			if(!(cond))
				return KStream.theEmptyStream;

			Flowable final;
			final=null;

			final=InvokeSecondaryMatch(env.adjoin(matchresult as Frame),globals);
			cond=final==KStream.theEmptyStream;
			if(!(cond))
			{
				cond=final.isSingletonStream();
				if(cond)
				{
					cond=final!=Globals.FALSE;
					if(cond)
						return matchresult;
					final=KStream.theEmptyStream;
				}
				else
					final=final.flatmap(new GenericInternalFunction(this,0,matchresult));
			}
			else
				final=KStream.theEmptyStream;

			return final;
		}

		/// <summary>
		/// Runs GetCompleteName through MUtils.the_sexecuting on the SymbolTableData binding and
		/// applies that to StrcompFunc. The function bound to EqualP then compares the result with
		/// ConversionConstants.StrCompName.
		/// </summary>
		public  Flowable InvokeSecondaryMatch(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.EqualP).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName,env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.StrcompFunc).crossCons(Compound.nil),null,globals).crossCons(ConversionConstants.StrCompName .crossCons(Compound.nil)),null,globals);
		}

		public  Flowable BindFirstArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(LispSymbols.StrcompFunc,exp));
			return cframe;
		}

		/// <summary>
		/// Rule 0's result is just the value that the nested match bound to P.
		/// </summary>
		public  Flowable LookupSingleArgument(Environment env,Globals globals)
		{
			return env.lookupVariable(LispSymbols.P);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: labels 7, 6 and 5 build results
		/// from a matched frame, 4, 3 and 2 resume the rule 0 match, and 1 and 0 filter by a guard
		/// value. state holds what the constructing call passed, in that order.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable exp=null;
			switch(label)
			{
				case 7:
					// Builders use the closure's own env adjoined with arg's head; the adjoined
					// environment is also stored in the static InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					exp=BuildTrueExpansion(InternalFunction.addjoinresult,state[0] as Globals);
					break;

				case 6:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					exp=BuildFalseExpansion(InternalFunction.addjoinresult,state[0] as Globals);
					break;

				case 5:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					exp=LookupSingleArgument(InternalFunction.addjoinresult,state[0] as Globals);
					break;

				case 4:
					// arg is the frame built so far, and state holds the remaining list, the
					// environment and globals.
					exp=MatchSingleArgumentB(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
					break;

				case 3:
					exp=BindLeadingArgument(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
					break;

				case 2:
					exp=MatchSingleArgumentC(state[0] as Compound,arg as Frame,state[1] as Environment,state[2] as Globals);
					break;

				case 1:
					// arg is one guard value; anything other than FALSE yields the frame saved in
					// state[0].
					if(arg!=Globals.FALSE)
						exp=state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;

				case 0:
					if(arg!=Globals.FALSE)
						exp=state[0] as Flowable;
					else
						return KStream.theEmptyStream;
					break;

			}
			return exp;
		}

		/// <summary>
		/// Selects the rule apply runs: 3 is the TRUE-prefixed string, 2 the FALSE-prefixed keyword
		/// string, 1 the FALSE triple, and 0 the CallAtom/ParamListAtom form.
		/// </summary>
		public  int closureid=0;
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public  PatternMatchClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}

		/// <summary>
		/// exp acts as the mode. Callxoperator asks for a stream of results over every matching
		/// frame, built lazily through labels 7, 6 and 5. Any other value builds one result from
		/// the first frame only.
		/// </summary>
		public override  Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable tryResult=null;
			switch(closureid)
			{
				case 3:
					tryResult=MatchWhenTrue(args,env,globals);
					if(tryResult!=KStream.theEmptyStream)
					{
						if(exp!=LispSymbols.Callxoperator)
							result=BuildTrueExpansion(env.adjoin(tryResult.getHead() as Frame),globals);
						else
						result=tryResult.flatmap(new GenericInternalFunction(this,7,globals));
					}
					break;

				case 2:
					tryResult=MatchWhenFalse(args,env,globals);
					if(tryResult!=KStream.theEmptyStream)
					{
						if(exp!=LispSymbols.Callxoperator)
							result=BuildFalseExpansion(env.adjoin(tryResult.getHead() as Frame),globals);
						else
						result=tryResult.flatmap(new GenericInternalFunction(this,6,globals));
					}
					break;

				// Rule 1 has no Callxoperator branch, so both modes build from the first frame
				// directly.
				case 1:
					tryResult=MatchConditionalPair(args,env,globals);
					if(tryResult!=KStream.theEmptyStream)
						result=BuildConditionalExpansion(env.adjoin(tryResult.getHead() as Frame),globals);
					break;

				case 0:
					tryResult=MatchSingleArgumentA(args,env,globals);
					if(tryResult!=KStream.theEmptyStream)
					{
						if(exp!=LispSymbols.Callxoperator)
							result=LookupSingleArgument(env.adjoin(tryResult.getHead() as Frame),globals);
						else
						result=tryResult.flatmap(new GenericInternalFunction(this,5,globals));
					}
					break;

			}
			// On no match, Callxoperator mode yields the empty stream, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException. An unknown
			// closureid leaves tryResult null, skips this block and returns null.
			if(tryResult==KStream.theEmptyStream)
			{
				if(exp==LispSymbols.Callxoperator)
					result=KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						result=exp;
					else
						throw new OutOfTheLanguageException(exp);

				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same rule to another environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override  ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure(closureid,env,null);
		}
	}
}
