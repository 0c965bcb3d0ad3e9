/*
 * Matches a pattern segment, and a one-value alias binding, against an s-expression list. Each
 * match returns either the binding frame as its single answer or the empty stream when there is no
 * match. Many steps are deferred: a stream's flatmap or a promise calls back into call with a
 * numeric label and a captured state array. call then passes the stored arguments, plus the
 * delivered frame, on to the method for that label. apply is the entry point, where closureid
 * picks the argument binder and the body to evaluate. Frames and the closure's environment hold
 * all shared state, and env.adjoin layers a new frame over the environment before a body is
 * evaluated.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;





namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq{
public partial class SegmentMatchClosure : ClosureAtom{

	/// <summary>
	/// Succeeds only when exp is exactly the segment bound to S. Each element from the segment's
	/// start up to, but not including, its end must be equalp to the next element of exp, and exp
	/// must then be used up. For example, a segment covering (a b) against exp (a b) leaves exp nil
	/// and returns cframe. Against exp (a b c) it leaves (c), and FinishMatch yields the empty
	/// stream.
	/// </summary>
	public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals){
		Compound end = null;
		Compound start = null; 
		Sexp binding = cframe.getBinding(SymbolNames.S).firstValue();
		// The S binding must hold a SegmentAtom. Any other value is a matcher error rather than a
		// failed match, so it throws instead of returning the empty stream.
		if(binding is SegmentAtom)
		{
			SegmentAtom sa = (SegmentAtom)binding;
			end = sa.getEnd();
			start = sa.getStart();
		}
		else
		{
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		
		// The walk stops on the very cell end, compared by reference, so end must be reachable
		// from start by cdr steps.
		while(start != end){
			
			// Running out of exp before the segment ends means exp is shorter than the segment,
			// which counts as a failed match.
			if(exp != Compound.nil){
				if(!exp.car.equalp(start.car))
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		
			start = start.cdr;
			exp = exp.cdr;
		}
		return FinishMatch(exp,cframe,env,globals);
	}
	/// <summary>
	/// Used after a segment has consumed its part of exp: any leftover element means the segment
	/// did not cover the whole expression.
	/// </summary>
	public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp == Compound.nil)
			return cframe;
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same test as FinishMatch: the frame is the answer only when nothing of exp remains.
	/// </summary>
	public Flowable CheckEndOfPattern(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
	}
	/// <summary>
	/// A null result from wfeFunctorCheckExpression is taken as a non-matching shape. Otherwise the
	/// checked expression's arguments, its cdr, go to MatchSingleBinding.
	/// </summary>
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.AliasType)) != null){
			return MatchSingleBinding(((Compound)exp).cdr,cframe,env,globals);
		}else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts exactly one argument, so an empty list or a list with two or more elements fails.
	/// </summary>
	public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp == Compound.nil || exp.cdr != Compound.nil)
			return KStream.theEmptyStream;
		// If AliasName is already bound, the argument must be equalp to that earlier value, which
		// keeps repeated uses of the alias consistent. Otherwise the frame is extended with the
		// new binding. Either way the frame returned is a single answer.
		if(cframe.getValue(SymbolNames.AliasName)!=null){
			if(!cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car))
				return KStream.theEmptyStream;
			exp = exp.cdr;
		}else{
			cframe = cframe.addBinding(new Binding(SymbolNames.AliasName,exp.car));
			exp = exp.cdr;
		}
					
		return cframe;
	}
	/// <summary>
	/// Resumes a deferred step. label picks the method, state holds the arguments captured when the
	/// step was scheduled, and arg is the value the stream delivered, usually the next Frame.
	/// Labels that read state[0].cdr advance a list cursor by one element and take the frame from
	/// state[2] instead of arg.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable ret=null;
		Flowable tail = null;
		switch(label){
			case 38:
				// Label 38 is scheduled by apply for the CallXOperator case. Each delivered frame
				// is layered over the environment and the body is evaluated under it, with the
				// adjoined environment kept in InternalFunction.addjoinresult.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				ret = Evaluate(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 37:
				ret = MatchConsistentBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 36:
				ret = MatchNameContinuation((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 35:
				ret = MatchLexiconContinuation((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 34:
				ret = MatchGraphLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 33:
				ret = BindTail((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 32:
				// Both alternatives are offered: segment results come first, and the pair attempt
				// is wrapped in a promise under label 31 with the same state. That attempt is
				// computed only when interleave asks for it.
				tail = TryMatchSegment((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				ret =  tail.interleave(new GenericPromise(this, 31, new object[]{state[0],state[1],state[2],state[3]}));
				break;
			case 31:
				ret =  TryMatchPair((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 30:
				ret = MatchSegmentItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 29:
				ret = BindRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 28:
				ret = MatchBodySegments((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 27:
				ret = MatchRemainingSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 26:
				ret = MatchSegmentSequence2((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 25:
				ret = MatchSegmentLoop2((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 24:
				ret = MatchInterleaved2(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 23:
				ret = MatchElaboration2((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]); 
				break;
			case 22:
				ret = MatchElaboration((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 21:
				ret = MatchStripLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 20:
				ret = MatchPreElaboration2((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 19:
				ret = MatchPreElaboration((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 18:
				ret = MatchRepeatLoop2((((Compound)state[0])).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 17:
				ret = MatchZeroOrMore((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 16:
				ret = MatchOneOrMore((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 15:
				ret = MatchRepeatLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2], (Environment)state[3],(Globals)state[4]);
				break;
			case 14:
				ret = MatchSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 13:
				ret = MatchSequenceLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 12:
				ret = MatchInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 11:
				ret = MatchRuleLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 10:
				ret = MatchRuleSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 9:
				ret = MatchSegmentInterleave(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 8:
				ret = MatchSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 7:
				ret = MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 6:
				ret = MatchSegmentWithBindings(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2], (Environment)state[3],(Globals)state[4]);
				break;
			case 5:
				ret = MatchSegmentPrefix((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 4:
				ret = MatchSegmentRestLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 3:
				ret = MatchSegmentAtEnd(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);	
				break;
			case 2:
				ret = MatchPatternSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 1:
				ret = MatchPatternSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);	
				break;
			case 0:
				ret = MatchPatternFromStart(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
				break;
		}
		return ret;
	}
	/// <summary>
	/// Chooses the binder and body pair in apply. It is set by the constructor and carried into
	/// copies by getcopy.
	/// </summary>
	public int closureid=0;
	public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env) {
	closureid=cid;
	}
	/// <summary>
	/// Binds args with the binder for this closureid. On success the first binding frame is
	/// adjoined to the closure's environment and the matching body is evaluated.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable afterbind = null;
		Flowable ret = null;
		switch(this.closureid){
		case 1:
		afterbind= BindFirst(args,env,globals);
		if(afterbind!=KStream.theEmptyStream){
				ret = SolveGoal(env.adjoin((Frame)afterbind.getHead()),globals);
		}
		break;
		case 3:
		afterbind= MakeSingleBinding(args,env,globals);
		if(afterbind!=KStream.theEmptyStream){
				ret = EvaluateNegation(env.adjoin((Frame)afterbind.getHead()),globals);
		}
		break;
		case 2:
		afterbind= BindTwoArguments(args,env,globals);
		if(afterbind!=KStream.theEmptyStream){
				ret = ExecuteBody(env.adjoin((Frame)afterbind.getHead()),globals);
		}
		break;
		case 0:
		afterbind= BindArguments(args,env,globals);
		if(afterbind!=KStream.theEmptyStream){
				// For CallXOperator every binding frame, not just the head, is run through label
				// 38 of call, so all alternatives are evaluated lazily through flatmap.
				if(exp != SymbolNames.CallXOperator )
					ret = Evaluate(env.adjoin((Frame)afterbind.getHead()),globals);
				else{
					ret = afterbind.flatmap(new GenericInternalFunction(this, 38, new object[]{globals}));				
				};
		}
		break;
		}
		// Failed binding: under CallXOperator it is simply no answer, a bare symbol is returned
		// unevaluated, and anything else is outside the language and throws.
		if(afterbind==KStream.theEmptyStream)
			{	if(exp == SymbolNames.CallXOperator)
					ret=KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					{
					ret=exp;
					}
				else	throw new OutOfTheLanguageException(exp);
			};
		return ret;
	}

	/// <summary>
	/// Rebinds the same kind of closure to another environment, keeping closureid so apply picks
	/// the same binder and body.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new SegmentMatchClosure(closureid, env,null);
	}
}
}
