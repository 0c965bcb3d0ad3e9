/*
 * Implements four syntax-matching closures, chosen by closureid, that each recognize one loop
 * form: a While with condition and statement, a For with counter, start and end, a For that also
 * has a step, and a ForEach with element and group. apply runs the chosen matcher over its single
 * argument, which walks the form's arguments in order and builds frames of bindings such as
 * Counter, Start, Statement, Next and Rest. For a normal call the head frame is adjoined to the
 * closure's environment and handed to the function bound to PpinfoCheckUcPropertiesMaps; for
 * CallxOperator every frame is processed through flatmap. Matches that branch suspend through
 * GenericInternalFunction and resume in call with a numeric label and a state array, so labels and
 * state layouts must stay in step between the creation sites and call.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq{
/// <summary>
/// A single closure type whose behavior is fixed by closureid; env, inherited from ClosureAtom, is
/// the environment that match frames are adjoined to before the matched form is passed on.
/// </summary>
[System.Serializable()]
public class SegmentMatchClosure:ClosureAtom
{
	/// <summary>
	/// Selects the matcher in apply: 0 While, 1 For without step, 2 For with step, 3 ForEach;
	/// getcopy carries it over unchanged.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored; only the id and environment are kept.
	/// </summary>
	public SegmentMatchClosure(int cid,Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// args must be a one-element list holding the form to match. exp chooses the mode: with
	/// CallxOperator every frame in the match stream produces a result and the results are
	/// concatenated, otherwise only the head frame is used. On no match, CallxOperator yields the
	/// empty stream, a SymbolAtom exp is returned unchanged, and anything else throws
	/// OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
			Flowable result = null;
			Flowable ns = null;
			switch(closureid)
			{
			case 3:
				ns = MatchLeadingPair (args, this.env, globals);
				if (ns != KStream.theEmptyStream) {
					if (exp != Symbols.CallxOperator) {
						result = ApplyPairMatcher (this.env.adjoin ((Frame)ns.getHead ()), globals);
					} else {
						// Label 7 resumes in call with state[0] holding globals, once per matched
						// frame.
						result = ns.flatmap (new GenericInternalFunction (this, 7, globals));
					}
				}
				break;
			case 2:
				ns = MatchFourElements (args, this.env, globals);
				if (ns != KStream.theEmptyStream) {
					if (exp != Symbols.CallxOperator) {
						result = ApplyListMatcher (this.env.adjoin ((Frame)ns.getHead ()), globals);
					} else {
						result = ns.flatmap (new GenericInternalFunction (this, 6, globals));
					}
				}
				break;
			case 1:
				ns = MatchSingleElement (args, this.env, globals);
				if (ns != KStream.theEmptyStream) {
					if (exp != Symbols.CallxOperator) {
						result = ApplyJoinMatcher (this.env.adjoin ((Frame)ns.getHead ()), globals);
					} else {
						result = ns.flatmap (new GenericInternalFunction (this, 3, globals));
					}
				}
				break;
			case 0:
				ns = MatchTwoElements (args, this.env, globals);
				if (ns != KStream.theEmptyStream) {
					if (exp != Symbols.CallxOperator) {
						result = ApplyTwoMatcher (this.env.adjoin ((Frame)ns.getHead ()), globals);
					} else {
						result = ns.flatmap (new GenericInternalFunction (this, 0, globals));
					}
				}
				break;
			}
			// An id outside 0 to 3 leaves ns null, so this test is false and the null result is
			// returned.
			if (ns == KStream.theEmptyStream) {
				if (exp == Symbols.CallxOperator) {
					result = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException (exp);
					}
				}
			}
			return result;
	}

	/// <summary>
	/// Rebinds the same matcher to another environment; the null globals has no effect because the
	/// constructor ignores that argument.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) 
	{
		return new SegmentMatchClosure(this.closureid, env, null);
	}
	/// <summary>
	/// Accepts only an argument list of exactly one item; empty or longer lists fail with the empty
	/// stream before any functor check, and matching starts from the empty PairFrame.nil.
	/// </summary>
	public Flowable MatchLeadingPair(Compound exp, Environment env, Globals globals)
	{
				Frame newFrame = PairFrame.nil;
				
				
				if (exp == Compound.nil || exp.cdr!=Compound.nil) 
				{
					return KStream.theEmptyStream;
				}
				else
					return MatchPairFunctor (exp.car, newFrame, env, globals);
	}
	public Flowable MatchPairFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				// The checked expression replaces exp, and a non-null result is treated as a
				// Compound whose cdr holds the ForEach arguments.
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.ForEach)) != null)
				{
					return BindPairElements (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs at least two arguments: the first is bound to Element, the second to Group. Everything
	/// after them, possibly nothing, becomes the Statement segment, so (ForEach x xs a b) binds
	/// Statement to the segment (a b).
	/// </summary>
	public Flowable BindPairElements(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Element, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Group, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}

		return BindPairRemainder(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// iseg is not read; the segment runs from exp to the end of the list.
	/// </summary>
	public Flowable BindPairRemainder(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	
			 		return cframe.addBinding (new Binding (Symbols.Statement, new SegmentAtom (exp, (Compound)Compound.nil)));
			
	}
	/// <summary>
	/// env already contains the match frame, so Statement is found there; the function bound to
	/// PpinfoCheckUcPropertiesMaps gets a list built by crossCons from Statement and the empty
	/// list, with a null expression.
	/// </summary>
	public Flowable ApplyPairMatcher(Environment env,Globals globals)
	{
		return env.lookupVariable (Symbols.PpinfoCheckUcPropertiesMaps).apply (env.lookupVariable (Symbols.Statement).crossCons (Compound.nil), null, globals);
	}
	public Flowable MatchFourElements(Compound exp, Environment env, Globals globals)
	{
				Frame newFrame = PairFrame.nil;
				
				
				if (exp == Compound.nil || exp.cdr!=Compound.nil) 
				{
					return KStream.theEmptyStream;
				}
				else
					return MatchFourFunctor (exp.car, newFrame, env, globals);
	}
	public Flowable MatchFourFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.For)) != null)
				{
					return BindFourElements (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds Counter, Start, End and Step to the first four arguments in order; fewer than five
	/// arguments fail. The fifth must pass the Seq check, which binds Statement, and each resulting
	/// frame continues through label 5 with the arguments after the fifth, so one continuation runs
	/// per frame.
	/// </summary>
	public Flowable BindFourElements(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Counter, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Start, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.End, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Step, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				return MatchListFunctor (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 5,exp.cdr,env,globals));
			}
			else 
			{
				return KStream.theEmptyStream;				
			}

	}
	public Flowable BindFourRemainder(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return MatchSegmentLoop (exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans the trailing arguments greedily. Next is bound on the incoming frame to iterseg, which
	/// starts empty at iseg and whose end moves past each element matching (Id name). The first
	/// such element sets NextName in accframe and later ones must be equalp to it, so for ((Id a)
	/// (Id a) (Id b) z) Next covers the first two and Rest gets ((Id b) z). NextName lives only in
	/// accframe; the returned frame is built from cframe.
	/// </summary>
	public Flowable MatchSegmentLoop(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable signleStream = null;
		Frame accframe = cframe;
		SegmentAtom iterseg = new SegmentAtom (iseg, exp);

		{
				cframe = cframe.addBinding (new Binding (Symbols.Next, iterseg));

			
			while (exp != Compound.nil) 
			{
				if((signleStream=MatchSegmentElement(exp.car,accframe,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
	
					if(signleStream.isSingletonStream())
					{
						accframe=(Frame)signleStream.getHead();
					}
					else
					{
						// When an element match is not a single frame, the scan suspends: label 4
						// restarts this method with the advanced exp, the same iseg and each frame
						// as the incoming frame, where a fresh Next segment from iseg to exp is
						// bound.
						return signleStream.flatmap(new GenericInternalFunction(this,4,exp,iseg,env,globals));
					}
				}
				else
				{
					return BindSegmentTail (exp, cframe, env, globals);
				}
				// Set after advancing, so the Next segment ends just past the last matched
				// element.
				iterseg.setEnd(exp);
			}
		}

		return BindSegmentTail (exp, cframe, env, globals);
	}
	public Flowable MatchSegmentElement(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				return MatchSegmentFunctor (exp, cframe, env, globals);
	}
	public Flowable BindSegmentTail(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentRest (exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentRest(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	
			 		// Rest is an empty segment when every remaining element matched.
			 		return cframe.addBinding (new Binding (Symbols.Rest, new SegmentAtom (exp, (Compound)Compound.nil)));
			
	}
	public Flowable MatchSegmentFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.Id)) != null)
				{
					return MatchLiteralOrBind (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one argument inside Id. If NextName is already bound the argument must be
	/// equalp to it or the element fails; otherwise the argument becomes NextName. The frame itself
	/// is returned as the match result.
	/// </summary>
	public Flowable MatchLiteralOrBind(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if(exp==Compound.nil || exp.cdr!=Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if(cframe.getValue(Symbols.NextName)!=null)
				{
					if(!cframe.getBinding(Symbols.NextName).firstValue().equalp(exp.car))
						{return KStream.theEmptyStream;}
					else
						exp=exp.cdr;
				}
				else
				{
					cframe=cframe.addBinding (new Binding (Symbols.NextName, exp.car));
					exp=exp.cdr;
				}
				return cframe;
			}
	}
	public Flowable MatchListFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.Seq)) != null)
				{
					// All of Seq's arguments become the Statement segment; a Seq with no arguments
					// gives an empty segment.
					return BindListRemainder (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	public Flowable BindListRemainder(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return BindListSegment (exp, exp, cframe, env, globals);
	}
	public Flowable BindListSegment(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	
			 		return cframe.addBinding (new Binding (Symbols.Statement, new SegmentAtom (exp, (Compound)Compound.nil)));
			
	}
	/// <summary>
	/// Same call as ApplyPairMatcher; only the Statement bound by the Seq form differs.
	/// </summary>
	public Flowable ApplyListMatcher(Environment env,Globals globals)
	{
		return env.lookupVariable (Symbols.PpinfoCheckUcPropertiesMaps).apply (env.lookupVariable (Symbols.Statement).crossCons (Compound.nil), null, globals);
	}
	public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
	{
				Frame newFrame = PairFrame.nil;
				
				
				if (exp == Compound.nil || exp.cdr!=Compound.nil) 
				{
					return KStream.theEmptyStream;
				}
				else
					return MatchSingleFunctor (exp.car, newFrame, env, globals);
	}
	public Flowable MatchSingleFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.For)) != null)
				{
					return BindSingleElements (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Like BindFourElements without Step: three bound arguments, a Seq form in fourth position,
	/// then label 2 continues with the arguments after it; fewer than four arguments fail.
	/// </summary>
	public Flowable BindSingleElements(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Counter, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Start, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.End, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				return MatchJoinFunctorCheck (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 2,exp.cdr,env,globals));
			}
			else 
			{
				return KStream.theEmptyStream;				
			}

	}
	public Flowable BindJoinRemainder(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return MatchJoinLoop (exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Mirrors MatchSegmentLoop, suspending through label 1 instead of label 4.
	/// </summary>
	public Flowable MatchJoinLoop(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable signleStream = null;
		Frame accframe = cframe;
		SegmentAtom iterseg = new SegmentAtom (iseg, exp);

		{
				cframe = cframe.addBinding (new Binding (Symbols.Next, iterseg));

			
			while (exp != Compound.nil) 
			{
				if((signleStream=MatchJoinElement(exp.car,accframe,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
	
					if(signleStream.isSingletonStream())
					{
						accframe=(Frame)signleStream.getHead();
					}
					else
					{
						return signleStream.flatmap(new GenericInternalFunction(this,1,exp,iseg,env,globals));
					}
				}
				else
				{
					return BindJoinTail (exp, cframe, env, globals);
				}
				iterseg.setEnd(exp);
			}
		}

		return BindJoinTail (exp, cframe, env, globals);
	}
	public Flowable MatchJoinElement(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				return MatchJoinFunctor (exp, cframe, env, globals);
	}
	public Flowable BindJoinTail(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return BindJoinRest (exp, exp, cframe, env, globals);
	}
	public Flowable BindJoinRest(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	
			 		return cframe.addBinding (new Binding (Symbols.Rest, new SegmentAtom (exp, (Compound)Compound.nil)));
			
	}
	public Flowable MatchJoinFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.Id)) != null)
				{
					return MatchJoinLiteral (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same rule as MatchLiteralOrBind: exactly one argument, consistent with any NextName already
	/// in the frame.
	/// </summary>
	public Flowable MatchJoinLiteral(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if(exp==Compound.nil || exp.cdr!=Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if(cframe.getValue(Symbols.NextName)!=null)
				{
					if(!cframe.getBinding(Symbols.NextName).firstValue().equalp(exp.car))
						{return KStream.theEmptyStream;}
					else
						exp=exp.cdr;
				}
				else
				{
					cframe=cframe.addBinding (new Binding (Symbols.NextName, exp.car));
					exp=exp.cdr;
				}
				return cframe;
			}
	}
	public Flowable MatchJoinFunctorCheck(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.Seq)) != null)
				{
					return BindJoinSegment (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	public Flowable BindJoinSegment(Compound exp,Frame cframe, Environment env, Globals globals)
	{
		return BindJoinAtom (exp, exp, cframe, env, globals);
	}
	public Flowable BindJoinAtom(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	
			 		return cframe.addBinding (new Binding (Symbols.Statement, new SegmentAtom (exp, (Compound)Compound.nil)));
			
	}
	public Flowable ApplyJoinMatcher(Environment env,Globals globals)
	{
		return env.lookupVariable (Symbols.PpinfoCheckUcPropertiesMaps).apply (env.lookupVariable (Symbols.Statement).crossCons (Compound.nil), null, globals);
	}
	public Flowable MatchTwoElements(Compound exp, Environment env, Globals globals)
	{
				Frame newFrame = PairFrame.nil;
				
				
				if (exp == Compound.nil || exp.cdr!=Compound.nil) 
				{
					return KStream.theEmptyStream;
				}
				else
					return MatchTwoFunctor (exp.car, newFrame, env, globals);
	}
	public Flowable MatchTwoFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
	{
				if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression (exp, Symbols.While)) != null)
				{
					return BindTwoElements (((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
	}
	/// <summary>
	/// Length must be exactly two, so (While c s) binds Condition to c and Statement to s as plain
	/// values rather than a segment; after that test the following nil check cannot fail.
	/// </summary>
	public Flowable BindTwoElements(Compound exp,Frame cframe, Environment env, Globals globals)
	{
			if (exp.Length()==2) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Condition, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding (new Binding (Symbols.Statement, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;				
			}

		return cframe;
	}
	/// <summary>
	/// Here Statement is a single expression, not a segment, when crossCons builds the argument
	/// list.
	/// </summary>
	public Flowable ApplyTwoMatcher(Environment env,Globals globals)
	{
		return env.lookupVariable (Symbols.PpinfoCheckUcPropertiesMaps).apply (env.lookupVariable (Symbols.Statement).crossCons (Compound.nil), null, globals);
	}
	/// <summary>
	/// Resumes suspended work. Each label matches one GenericInternalFunction creation site, and
	/// state holds that site's extra arguments in order: 7, 6, 3 and 0 carry only globals; 5 and 2
	/// carry remaining arguments, environment and globals; 4 and 1 carry remaining arguments, iseg,
	/// environment and globals.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
			Flowable result = null;
			switch(label)
			{
			case 7:
				// The adjoined environment is written to the static
				// InternalFunction.addjoinresult, shared by all closures, then read back at once;
				// its value afterwards is whatever the latest such label set.
				InternalFunction.addjoinresult = this.env.adjoin ((Frame)arg.getHead ());
				result = ApplyPairMatcher (InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 6:
				InternalFunction.addjoinresult = this.env.adjoin ((Frame)arg.getHead ());
				result = ApplyListMatcher (InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 5:
				// Here arg is cast straight to Frame, whereas labels 7, 6, 3 and 0 take the frame
				// from arg.getHead().
				result = BindFourRemainder ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				result = MatchSegmentLoop ((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 3:
				InternalFunction.addjoinresult = this.env.adjoin ((Frame)arg.getHead ());
				result = ApplyJoinMatcher (InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				result = BindJoinRemainder ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				result = MatchJoinLoop ((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 0:
				InternalFunction.addjoinresult = this.env.adjoin ((Frame)arg.getHead ());
				result = ApplyTwoMatcher (InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
	}

}//END OF CLASS
}//END OF NAMESPACE
