/*
 * Rewrites an argument list around the first element that is a compound headed by
 * ConditionalOperator, used directly or inside a typed expression. apply picks one of four groups
 * by closureid, and that group scans the list for such an element. Each match is a frame that
 * binds S1 to the elements before the compound, Func2 to its head, S3 to its arguments and S2 to
 * the elements after it. The scan returns its first match at once and interleaves a promise that
 * resumes one element later, so further matches arrive lazily. Continuations re-enter the class
 * through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{

[System.Serializable]
public class CrossProductClosure : ClosureAtom {
	/// <summary>
	/// Starts the scan with an empty frame, passing the list as both start and current position so
	/// that S1 begins empty.
	/// </summary>
	public Flowable ExpandAll(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		return ExpandSegments(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// iseg stays at the list start while exp walks forward. Take args (a (c x y) b), where c is
	/// the ConditionalOperator and a fails the test: the first pass is empty and exp moves to ((c x
	/// y) b), so S1 now spans (a). The second pass then matches with S3 = (x y) and S2 = (b).
	/// </summary>
	public Flowable ExpandSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		// The resume promise gets the frame without this call's S1 binding, so S1 is rebuilt for
		// the new start position when the scan resumes.
		Frame originalFrame = cframe;
		Flowable result = null;
		SegmentAtom endTest=new SegmentAtom(iseg,exp);	//; build the end-test container
		
		cframe=cframe.addBinding(new Binding(Symbols.S1,endTest));	//; Build and add binding of the end-test container into frame 
		
		// S1's end is kept equal to exp, so S1 always covers exactly the elements already skipped.
		while(exp!=Compound.nil){
			result = EvaluateElements(exp,cframe,env,globals);	//; Evaluate first expression in sequence
			// Only the first matching position is produced eagerly; the promise, handled by label
			// 10 in call, restarts the scan at exp.cdr.
			if(result != KStream.theEmptyStream) //; If defined, we can return the value
				return result.interleave(new GenericPromise(this,10,exp,iseg,originalFrame,env,globals));
			exp=exp.cdr;
			endTest.setEnd(exp);			//; Advance the end-test container
		}
		// Here exp is nil, so EvaluateElements returns theEmptyStream and a list with no match
		// yields the empty stream.
		return EvaluateElements(exp,cframe,env,globals);	//; Tail position evaluation of rest of procedure  
    }
	public Flowable EvaluateElements(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp==Compound.nil)
			return KStream.theEmptyStream;	//; empty sequence
		// Tests only the element at the current position; label 9 then receives each frame it
		// yields, along with the elements after that position.
		return EvaluateExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,exp.cdr,env,globals));
	}
	/// <summary>
	/// iseg is passed as exp but never read further down.
	/// </summary>
	public Flowable BindTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return BindTailSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		// Returns the extended frame itself as the result, so each successful element match yields
		// exactly one frame.
		return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
    }
	/// <summary>
	/// An element for which WfeHelper.wfeCheckExpression returns null is rejected, and any non-null
	/// result is cast to Compound.
	/// </summary>
	public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			return EvaluateCompound((Compound)exp,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (!(exp==Compound.nil)) {
			// Accepts ConditionalOperator or a typed expression wrapping it; Func2 receives the
			// head as written, wrapper included.
			if (!(exp.car.equalp(Symbols.ConditionalOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
				return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp.car));
			exp=exp.cdr;
		} else
			return KStream.theEmptyStream;
		// exp now holds only the compound's arguments, which become S3; an empty compound was
		// already rejected above.
		return BindCompoundTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindCompoundTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		// Binding S3 completes the frame for one element; iseg is not read.
		return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable CrossProductWithEnv(Environment env,Globals globals) {
		// Nests the calls so that Func2 is applied to S3's contents and the result is crossConsed
		// onto nil and passed to ParenOperator. That wrapped value is crossConsed onto S2, S1 is
		// crossAppended in front, and TypeOfIsOperator is applied to the whole.
		return env.lookupVariable(Symbols.TypeOfIsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Same scan as ExpandAll for closureid 2, using labels 6 to 8 instead of 9 to 11.
	/// </summary>
	public Flowable ExpandThirdGroup(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		return ExpandThirdSegments(exp,exp,cframe,env,globals);
	}
	public Flowable ExpandThirdSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Frame originalFrame = cframe;
		Flowable result = null;
		SegmentAtom endTest=new SegmentAtom(iseg,exp);	//; build the end-test container
		
		cframe=cframe.addBinding(new Binding(Symbols.S1,endTest));	//; Build and add binding of the end-test container into frame 
		
		while(exp!=Compound.nil){
			result = EvaluateThirdItems(exp,cframe,env,globals);	//; Evaluate first expression in sequence
			if(result != KStream.theEmptyStream) //; If defined, we can return the value
				return result.interleave(new GenericPromise(this,7,exp,iseg,originalFrame,env,globals));
			exp=exp.cdr;
			endTest.setEnd(exp);			//; Advance the end-test container
		}
		return EvaluateThirdItems(exp,cframe,env,globals);	//; Tail position evaluation of rest of procedure  
    }
	public Flowable EvaluateThirdItems(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp==Compound.nil)
			return KStream.theEmptyStream;	//; empty sequence
		// Label 6 binds S2 for each frame the element yields.
		return EvaluateThirdItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
	}
	public Flowable BindThirdTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return BindThirdTailSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindThirdTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
    }
	public Flowable EvaluateThirdItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			return EvaluateThirdCompound((Compound)exp,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateThirdCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (!(exp==Compound.nil)) {
			if (!(exp.car.equalp(Symbols.ConditionalOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
				return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp.car));
			exp=exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindThirdCompoundTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindThirdCompoundTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable CrossThirdWithEnv(Environment env,Globals globals) {
		// Same construction as CrossProductWithEnv, with IsOperator as the outer operator.
		return env.lookupVariable(Symbols.IsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Same scan for closureid 1, using labels 3 to 5.
	/// </summary>
	public Flowable ExpandSecondGroup(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		return ExpandSecondSegments(exp,exp,cframe,env,globals);
	}
	public Flowable ExpandSecondSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Frame originalFrame = cframe;
		Flowable result = null;
		SegmentAtom endTest=new SegmentAtom(iseg,exp);	//; build the end-test container
		
		cframe=cframe.addBinding(new Binding(Symbols.S1,endTest));	//; Build and add binding of the end-test container into frame 
		
		while(exp!=Compound.nil){
			result = EvaluateSecondItems(exp,cframe,env,globals);	//; Evaluate first expression in sequence
			if(result != KStream.theEmptyStream) //; If defined, we can return the value
				return result.interleave(new GenericPromise(this,4,exp,iseg,originalFrame,env,globals));
			exp=exp.cdr;
			endTest.setEnd(exp);			//; Advance the end-test container
		}
		return EvaluateSecondItems(exp,cframe,env,globals);	//; Tail position evaluation of rest of procedure  
    }
	public Flowable EvaluateSecondItems(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp==Compound.nil)
			return KStream.theEmptyStream;	//; empty sequence
		// Label 3 binds S2 for each frame the element yields.
		return EvaluateSecondItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
	}
	public Flowable BindSecondTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return BindSecondTailSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindSecondTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
    }
	public Flowable EvaluateSecondItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			return EvaluateSecondCompound((Compound)exp,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateSecondCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (!(exp==Compound.nil)) {
			if (!(exp.car.equalp(Symbols.ConditionalOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
				return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp.car));
			exp=exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindSecondCompoundTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindSecondCompoundTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable CrossSecondWithEnv(Environment env,Globals globals) {
		// Same construction as CrossProductWithEnv, with GreaterOrEqualOperator as the outer
		// operator.
		return env.lookupVariable(Symbols.GreaterOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Same scan for closureid 0, using labels 0 to 2.
	/// </summary>
	public Flowable ExpandFirstGroup(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		return ExpandFirstSegments(exp,exp,cframe,env,globals);
	}
	public Flowable ExpandFirstSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Frame originalFrame = cframe;
		Flowable result = null;
		SegmentAtom endTest=new SegmentAtom(iseg,exp);	//; build the end-test container
		
		cframe=cframe.addBinding(new Binding(Symbols.S1,endTest));	//; Build and add binding of the end-test container into frame 
		
		while(exp!=Compound.nil){
			result = EvaluateFirstItems(exp,cframe,env,globals);	//; Evaluate first expression in sequence
			if(result != KStream.theEmptyStream) //; If defined, we can return the value
				return result.interleave(new GenericPromise(this,1,exp,iseg,originalFrame,env,globals));
			exp=exp.cdr;
			endTest.setEnd(exp);			//; Advance the end-test container
		}
		return EvaluateFirstItems(exp,cframe,env,globals);	//; Tail position evaluation of rest of procedure  
    }
	public Flowable EvaluateFirstItems(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp==Compound.nil)
			return KStream.theEmptyStream;	//; empty sequence
		// Label 0 binds S2 for each frame the element yields.
		return EvaluateFirstItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
	}
	public Flowable BindFirstTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return BindFirstTailSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindFirstTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
    }
	public Flowable EvaluateFirstItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			return EvaluateFirstCompound((Compound)exp,cframe,env,globals);
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateFirstCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (!(exp==Compound.nil)) {
			if (!(exp.car.equalp(Symbols.ConditionalOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
				return KStream.theEmptyStream;
			cframe=cframe.addBinding(new Binding(Symbols.Func2,exp.car));
			exp=exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindFirstCompoundTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindFirstCompoundTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable CrossFirstWithEnv(Environment env,Globals globals) {
		// Same construction as CrossProductWithEnv, with LessOrEqualOperator as the outer
		// operator.
		return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Selects the group apply runs; a value outside 0 to 3 matches no case, so both matches and
	/// result stay null and apply returns null.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored, and getcopy passes null for it.
	/// </summary>
	public CrossProductClosure(int cid,Environment env,Globals globals) : base(env) {
		closureid = cid;}
	/// <summary>
	/// In each group the lowest label binds S2 after an element match, the middle one resumes the
	/// scan and the highest rebuilds from one match. state holds the values given to the
	/// continuation's constructor, in the same order.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) { 
		Flowable result = null;
		switch(label){
			// The match frame is taken from the head of arg and adjoined to this closure's
			// environment, then stored in the shared InternalFunction.addjoinresult field before
			// the rebuild reads it.
			case 11 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());		//; Construct the model environment
			result = CrossProductWithEnv(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			// state holds exp, iseg, originalFrame, env and globals from the promise; taking cdr
			// skips the position just matched, so the same match is not yielded again.
			case 10 : result = ExpandSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
			// arg is the frame produced for the matched element, and state holds the rest of the
			// list after it, then env and globals.
			case 9 : result = BindTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
			case 8 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());		//; Construct the model environment
			result = CrossThirdWithEnv(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case 7 : result = ExpandThirdSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
			case 6 : result = BindThirdTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
			case 5 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());		//; Construct the model environment
			result = CrossSecondWithEnv(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case 4 : result = ExpandSecondSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
			case 3 : result = BindSecondTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
			case 2 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());		//; Construct the model environment
			result = CrossFirstWithEnv(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case 1 : result = ExpandFirstSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
			case 0 : result = BindFirstTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		return result;}
	/// <summary>
	/// args is the list that is scanned; exp serves only as a mode flag and as the fallback result.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result=null;
		Flowable matches = null;
			switch(closureid){			//; Dispatch language closures to the right code
				case 3:
				matches = ExpandAll(args,env,globals);
				if (matches!=KStream.theEmptyStream){
					// Outside CallXOperator mode only the head of the match stream is used, giving
					// one rebuilt result from the first match. In CallXOperator mode every match
					// is rebuilt lazily through label 11.
					if (exp!=Symbols.CallXOperator)
					{result = CrossProductWithEnv(env.adjoin((Frame)(matches.getHead())),globals);}
					else
					result=matches.flatmap(new GenericInternalFunction(this,11,globals));
				}break;
				case 2:
				// closureid 2 rebuilds with IsOperator, through label 8 in CallXOperator mode.
				matches = ExpandThirdGroup(args,env,globals);
				if (matches!=KStream.theEmptyStream){
					if (exp!=Symbols.CallXOperator)
					{result = CrossThirdWithEnv(env.adjoin((Frame)(matches.getHead())),globals);}
					else
					result=matches.flatmap(new GenericInternalFunction(this,8,globals));
				}break;
				case 1:
				// closureid 1 rebuilds with GreaterOrEqualOperator, through label 5.
				matches = ExpandSecondGroup(args,env,globals);
				if (matches!=KStream.theEmptyStream){
					if (exp!=Symbols.CallXOperator)
					{result = CrossSecondWithEnv(env.adjoin((Frame)(matches.getHead())),globals);}
					else
					result=matches.flatmap(new GenericInternalFunction(this,5,globals));
				}break;
				case 0:
				// closureid 0 rebuilds with LessOrEqualOperator, through label 2.
				matches = ExpandFirstGroup(args,env,globals);
				if (matches!=KStream.theEmptyStream){
					if (exp!=Symbols.CallXOperator)
					{result = CrossFirstWithEnv(env.adjoin((Frame)(matches.getHead())),globals);}
					else
					result=matches.flatmap(new GenericInternalFunction(this,2,globals));
				}break;
			}
			// Both elses bind to the inner if, so this runs only when no match was found. In that
			// case CallXOperator mode gives the empty stream, a SymbolAtom exp is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (matches==KStream.theEmptyStream)
			if (exp==Symbols.CallXOperator)
            result=KStream.theEmptyStream; 
            else if(exp is SymbolAtom)
            result=exp;
            else throw new OutOfTheLanguageException(exp);
			return result;
	}
	/// <summary>
	/// The copy keeps closureid, so it dispatches to the same group, but it is bound to the given
	/// environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){return new CrossProductClosure(closureid,env,null);}
}
}
