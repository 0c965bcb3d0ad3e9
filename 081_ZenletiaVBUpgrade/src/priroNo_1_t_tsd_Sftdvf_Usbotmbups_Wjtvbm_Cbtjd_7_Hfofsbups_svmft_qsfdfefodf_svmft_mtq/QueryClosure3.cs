/*
 * Rewrites an argument list by finding, from left to right, an element that is a list headed by
 * Symbols.ConditionalOperator, either directly or inside a typed expression, and rebuilding the
 * list around that element. There are four parallel pipelines, chosen by closureid, and they
 * differ only in the operator applied at the end: 3 uses GreaterOperator, 2 LessOperator, 1
 * NotEqualsOperator and 0 EqualsOperator. Each pipeline scans the split points of the list and
 * binds S1 to the elements before the match, Func2 to the match's head, S3 to its tail and S2 to
 * the elements after it. Frames are produced lazily: the first comes at once, and a GenericPromise
 * resumes the scan for later ones. Promises and internal functions re-enter through call by
 * integer label, so each label must stay paired with the layout of its state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// Marked serializable so closure instances, including closureid and the inherited environment,
    /// can be serialized with the runtime's other atoms.
    /// </summary>
    [System.Serializable]	
    public class QueryClosure3 : ClosureAtom 
    {
    
    
        /// <summary>
        /// Starts the scan with an empty frame and with the prefix segment beginning at the list
        /// head.
        /// </summary>
        public Flowable StartFinalExpansion(Compound exp,Environment env,Globals globals) { 
               return ExpandFinalSegments(exp,exp,PairFrame.nil,env,globals);}
        /// <summary>
        /// iseg is the fixed start of the prefix segment, and exp is the current candidate
        /// position. For the list (a (c x y) b), where c is ConditionalOperator, the match is found
        /// once exp reaches (c x y); S1 then spans (a).
        /// </summary>
        public Flowable ExpandFinalSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             // The caller's frame is saved before S1 is added, so the promise resumes from the
             // original frame rather than one that already binds S1.
             Frame frame = cframe; Flowable outcome1=null;
            // A fresh SegmentAtom is built on every call, including each resume. Once a result is
            // returned, its S1 segment is no longer extended by setEnd, so results already handed
            // out keep their prefix.
            SegmentAtom exseg=new SegmentAtom(iseg,exp);
	    cframe = cframe.addBinding(new Binding(Symbols.S1,exseg));
	    while(exp!=Compound.nil)
	    {
	        // The first position that yields any frame stops the loop. That frame stream is
	        // interleaved with a promise (label 10) which, when forced, continues from exp.cdr
	        // with the same iseg, so later split points are explored on demand.
	        if(KStream.theEmptyStream!=(outcome1=EvaluateFinalSequence(exp,cframe,env,globals)))
	           return outcome1.interleave(new GenericPromise(this,10,new object[]{exp,iseg,frame,env,globals}));	    
	        // Advancing exp and moving the segment end together keeps S1 exactly covering the
	        // skipped elements.
	        exp=exp.cdr;
	        exseg.setEnd(exp);
	    }
	    // exp is nil here, so this call yields the empty stream; an input with no matching element
	    // therefore produces no frames.
	    return EvaluateFinalSequence(exp,cframe,env,globals);
	 }
        /// <summary>
        /// Tests only the element at exp.car. Each frame it yields is passed, through label 9, to
        /// the step that binds S2 to exp.cdr, the elements after the match.
        /// </summary>
        public Flowable EvaluateFinalSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)	    
	        return EvaluateFinalItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
	    else	    
	        return KStream.theEmptyStream;}
        /// <summary>
        /// Runs from label 9 with exp set to the rest after the matched element and cframe set to
        /// the frame that matched it.
        /// </summary>
        public Flowable ExtendWithFinalSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
               return BindFinalEnd(exp,exp,cframe,env,globals);}
        /// <summary>
        /// S2 covers the whole remainder up to nil, so nothing after the matched element is split
        /// further.
        /// </summary>
        public Flowable BindFinalEnd(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Elements rejected by WfeHelper.wfeCheckExpression give the empty stream, which makes the
        /// scan move on to the next position.
        /// </summary>
        public Flowable EvaluateFinalItem(Sexp exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  // The checked value replaces exp and is cast to Compound, so only what the check returns is
	  // matched.
	  if(null!=(exp=WfeHelper.wfeCheckExpression(exp)))
	   return MatchFinalKeyword((Compound)exp,cframe,env,globals);
	  else return KStream.theEmptyStream;
	 }
        /// <summary>
        /// Accepts a non-empty list whose head is ConditionalOperator or a typed expression
        /// wrapping it. Any other element, and the empty list, yields no frame.
        /// </summary>
        public Flowable MatchFinalKeyword(Compound exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  if(exp!=Compound.nil)		     
	  {
	     if(!(exp.car.equalp(Symbols.ConditionalOperator)||(exp.car.typedExpressionp()&& exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
	        return KStream.theEmptyStream;
	     
	     // The head is bound exactly as found, so a typed-expression wrapper stays in Func2 rather
	     // than being unwrapped.
	     cframe = cframe.addBinding(new Binding(Symbols.Func2,exp.car));
	     exp = exp.cdr;
	  }
	  else
	      return KStream.theEmptyStream;
	    // After the head is dropped, exp is the element's argument list; BindFinalTail binds all
	    // of it to S3.
	    return  BindFinalTail(exp,exp,cframe,env,globals);}
        public Flowable BindFinalTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Builds the GreaterOperator call. Its argument is S1's value combined, by crossAppend,
        /// with the result of applying ParenOperator to a one-item list holding Func2 applied to
        /// S3, which crossCons places ahead of S2. In the (a (c x y) b) example, that is a, then
        /// the wrapped c call on (x y), then b. Every name is looked up in env, so env must already
        /// hold the frame's bindings.
        /// </summary>
        public Flowable ComposeFinalMatches(Environment env,Globals globals) { return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals); }
        /// <summary>
        /// Same scan as the first pipeline; only the continuation labels (7 and 6) and the final
        /// operator differ.
        /// </summary>
        public Flowable StartTailExpansion(Compound exp,Environment env,Globals globals) { 
                 
              
               return ExpandTailSegments(exp,exp,PairFrame.nil,env,globals);}
        /// <summary>
        /// Identical scanning rules: a fresh prefix segment per call, the saved frame reused on
        /// resume, and the first matching position returned with a label-7 promise.
        /// </summary>
        public Flowable ExpandTailSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             Frame frame = cframe; Flowable outcome1=null;
            SegmentAtom exseg=new SegmentAtom(iseg,exp);
	    cframe = cframe.addBinding(new Binding(Symbols.S1,exseg));
	    while(exp!=Compound.nil)
	    {
	        // A non-empty result returns at once, and the promise resumes the scan from the next
	        // element.
	        if(KStream.theEmptyStream!=(outcome1=ExpandTailSequence(exp,cframe,env,globals)))
	           return outcome1.interleave(new GenericPromise(this,7,new object[]{exp,iseg,frame,env,globals}));	    
	        exp=exp.cdr;
	        exseg.setEnd(exp);
	    }
	    return ExpandTailSequence(exp,cframe,env,globals);
	 }
        /// <summary>
        /// Frames from the element test are forwarded, through label 6, to ExpandTailRest with the
        /// remaining elements.
        /// </summary>
        public Flowable ExpandTailSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)	    
	        return EvaluateTailItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
	    else	    
	        return KStream.theEmptyStream;}
        public Flowable ExpandTailRest(Compound exp,Frame cframe,Environment env,Globals globals) { return    BindTailEnd(exp,exp,cframe,env,globals);}
        public Flowable BindTailEnd(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Same element check as EvaluateFinalItem: rejected elements give the empty stream.
        /// </summary>
        public Flowable EvaluateTailItem(Sexp exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  if(null!=(exp=WfeHelper.wfeCheckExpression(exp)))
	   return MatchTailKeyword((Compound)exp,cframe,env,globals);
	  else return KStream.theEmptyStream;
	 }
        /// <summary>
        /// Same head test as MatchFinalKeyword, binding the head as Func2 before binding the rest
        /// to S3.
        /// </summary>
        public Flowable MatchTailKeyword(Compound exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  if(exp!=Compound.nil)		     
	  {
	     if(!(exp.car.equalp(Symbols.ConditionalOperator)||(exp.car.typedExpressionp()&& exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
	        return KStream.theEmptyStream;
	     
	     cframe = cframe.addBinding(new Binding(Symbols.Func2,exp.car));
	     exp = exp.cdr;
	  }
	  else
	      return KStream.theEmptyStream;
	    return  BindTailRest(exp,exp,cframe,env,globals);}
        public Flowable BindTailRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Same composition as ComposeFinalMatches, but the outer call is LessOperator.
        /// </summary>
        public Flowable ComposeTailMatches(Environment env,Globals globals) { return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals); }
        public Flowable StartPairExpansion(Compound exp,Environment env,Globals globals) { 
                 
              
               return ExpandPairSegments(exp,exp,PairFrame.nil,env,globals);}
        /// <summary>
        /// Pair pipeline scan, with a label-4 promise for resuming and label 3 for binding the
        /// remainder.
        /// </summary>
        public Flowable ExpandPairSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             Frame frame = cframe; Flowable outcome1=null;
            SegmentAtom exseg=new SegmentAtom(iseg,exp);
	    cframe = cframe.addBinding(new Binding(Symbols.S1,exseg));
	    while(exp!=Compound.nil)
	    {
	        if(KStream.theEmptyStream!=(outcome1=ExpandPairSequence(exp,cframe,env,globals)))
	           return outcome1.interleave(new GenericPromise(this,4,new object[]{exp,iseg,frame,env,globals}));	    
	        exp=exp.cdr;
	        exseg.setEnd(exp);
	    }
	    return ExpandPairSequence(exp,cframe,env,globals);
	 }
        public Flowable ExpandPairSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)	    
	        return EvaluatePairItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
	    else	    
	        return KStream.theEmptyStream;}
        public Flowable ExpandRestSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
               return BindRestEnd(exp,exp,cframe,env,globals);}
        public Flowable BindRestEnd(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
 }
        public Flowable EvaluatePairItem(Sexp exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  // A null result from the expression check means no match at this position.
	  if(null!=(exp=WfeHelper.wfeCheckExpression(exp)))
	   return MatchPairKeyword((Compound)exp,cframe,env,globals);
	  else return KStream.theEmptyStream;
	 }
        public Flowable MatchPairKeyword(Compound exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  if(exp!=Compound.nil)		     
	  {
	     // Only heads equal to ConditionalOperator, bare or typed, continue to BindPairTail.
	     if(!(exp.car.equalp(Symbols.ConditionalOperator)||(exp.car.typedExpressionp()&& exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
	        return KStream.theEmptyStream;
	     
	     cframe = cframe.addBinding(new Binding(Symbols.Func2,exp.car));
	     exp = exp.cdr;
	  }
	  else
	      return KStream.theEmptyStream;
	    return  BindPairTail(exp,exp,cframe,env,globals);}
        public Flowable BindPairTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Composes with NotEqualsOperator as the outer call, in the same layout as the other
        /// pipelines.
        /// </summary>
        public Flowable ComposePairMatches(Environment env,Globals globals) { return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals); }
        public Flowable StartClauseExpansion(Compound exp,Environment env,Globals globals) { 
                 
              
               return ExpandClauseSegments(exp,exp,PairFrame.nil,env,globals);}
        /// <summary>
        /// Clause pipeline scan, with a label-1 promise for resuming and label 0 for binding the
        /// remainder.
        /// </summary>
        public Flowable ExpandClauseSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             Frame frame = cframe; Flowable outcome1=null;
            SegmentAtom exseg=new SegmentAtom(iseg,exp);
	    cframe = cframe.addBinding(new Binding(Symbols.S1,exseg));
	    while(exp!=Compound.nil)
	    {
	        if(KStream.theEmptyStream!=(outcome1=ExpandClauseSequence(exp,cframe,env,globals)))
	           return outcome1.interleave(new GenericPromise(this,1,new object[]{exp,iseg,frame,env,globals}));	    
	        exp=exp.cdr;
	        exseg.setEnd(exp);
	    }
	    return ExpandClauseSequence(exp,cframe,env,globals);
	 }
        public Flowable ExpandClauseSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)	    
	        return EvaluateClauseItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
	    else	    
	        return KStream.theEmptyStream;}
        public Flowable ExpandClauses(Compound exp,Frame cframe,Environment env,Globals globals) { return    BindClauseEnd(exp,exp,cframe,env,globals);}
        public Flowable BindClauseEnd(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp,Compound.nil)));
 }
        public Flowable EvaluateClauseItem(Sexp exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  // Rejected elements produce the empty stream, so ExpandClauseSegments keeps advancing.
	  if(null!=(exp=WfeHelper.wfeCheckExpression(exp)))
	   return MatchClauseKeyword((Compound)exp,cframe,env,globals);
	  else return KStream.theEmptyStream;
	 }
        public Flowable MatchClauseKeyword(Compound exp,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	  if(exp!=Compound.nil)		     
	  {
	     // Same ConditionalOperator head test as in the other three pipelines.
	     if(!(exp.car.equalp(Symbols.ConditionalOperator)||(exp.car.typedExpressionp()&& exp.car.getExpression().equalp(Symbols.ConditionalOperator))))
	        return KStream.theEmptyStream;
	     
	     cframe = cframe.addBinding(new Binding(Symbols.Func2,exp.car));
	     exp = exp.cdr;
	  }
	  else
	      return KStream.theEmptyStream;
	    return  BindClauseTail(exp,exp,cframe,env,globals);}
        public Flowable BindClauseTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
                 
            
             
	   return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp,Compound.nil)));
 }
        /// <summary>
        /// Composes with EqualsOperator as the outer call, using the same argument layout.
        /// </summary>
        public Flowable ComposeClauseMatches(Environment env,Globals globals) { return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals); }
        /// <summary>
        /// Re-entry point for every deferred step. Labels 11, 8, 5 and 2 compose one result per
        /// frame. Labels 10, 7, 4 and 1 resume a scan from the element after the last match. Labels
        /// 9, 6, 3 and 0 bind the remainder. A label with no case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 11:
					object finalHead;
					// The head of arg is taken as the frame and adjoined to this closure's own
					// environment, so composition sees both the closure's bindings and the match's
					// bindings.
					finalHead = arg.getHead();
					Frame finalFrame = ((Frame) finalHead);
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult before it is used, so that field holds the
					// result of the most recent adjoin.
					InternalFunction.addjoinresult = env.adjoin(finalFrame);
					Environment finalEnv = InternalFunction.addjoinresult;
					ret = ComposeFinalMatches(finalEnv,(Globals)state[0]);
					break;
				case 10:
					// state holds the matched position, the prefix start, the frame before S1 was
					// bound, env and globals; taking cdr restarts the scan one element further on.
					ret = ExpandFinalSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
					break;
				case 9:
					// Here arg itself is the frame from the element match, and state[0] is the
					// list after the matched element.
					ret = ExtendWithFinalSegment(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
					break;
				case 8:
					object tailHead;
					tailHead = arg.getHead();
					Frame tailFrame = ((Frame) tailHead);
					InternalFunction.addjoinresult = env.adjoin(tailFrame);
					Environment tailEnv = InternalFunction.addjoinresult;
					ret = ComposeTailMatches(tailEnv,(Globals)state[0]);
					break;
				case 7:
					// Same resume layout as label 10, for the LessOperator pipeline.
					ret = ExpandTailSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
					break;
				case 6:
					ret = ExpandTailRest(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
					break;
				case 5:
					object pairHead;
					// Same frame-to-environment step as label 11, ending in the LessOperator ...
					// rather the NotEqualsOperator composition.
					pairHead = arg.getHead();
					Frame pairFrame = ((Frame) pairHead);
					InternalFunction.addjoinresult = env.adjoin(pairFrame);
					Environment pairEnv = InternalFunction.addjoinresult;
					ret = ComposePairMatches(pairEnv,(Globals)state[0]);
					break;
				case 4:
					// Resumes the NotEqualsOperator scan from the element after the last match.
					ret = ExpandPairSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
					break;
				case 3:
					ret = ExpandRestSegment(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
					break;
				case 2:
					object clauseHead;
					clauseHead = arg.getHead();
					// Adjoins the frame and composes with EqualsOperator.
					Frame clauseFrame = ((Frame) clauseHead);
					InternalFunction.addjoinresult = env.adjoin(clauseFrame);
					Environment clauseEnv = InternalFunction.addjoinresult;
					ret = ComposeClauseMatches(clauseEnv,(Globals)state[0]);
					break;
				case 1:
					// Resumes the EqualsOperator scan.
					ret = ExpandClauseSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
					break;
				case 0:
					// Binds the remainder after a clause match to S2.
					ret = ExpandClauses(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
					break;
			}
			return ret;
		}
        /// <summary>
        /// Selects which of the four pipelines apply runs; the values 0 to 3 have cases there.
        /// </summary>
        public int closureid=0;
        public QueryClosure3(int cid, Environment env,Globals globals) :base(env) { closureid=cid;
        }
        /// <summary>
        /// Runs the selected scan over args. If it finds a match and exp is not CallXOperator, only
        /// the first frame is composed. If exp is CallXOperator, every frame is composed lazily
        /// through a flatmap. If nothing matches, exp decides the result.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Flowable outcome=null;Flowable last1=null;
            switch(closureid) {
                case 3:
                    last1=StartFinalExpansion(args,env,globals);
		
		    if(last1!=KStream.theEmptyStream)
		    {
			    // Only the head is forced, so later split points stay unexplored in this mode.
			    if(exp!=Symbols.CallXOperator)return ComposeFinalMatches(env.adjoin((Frame)last1.getHead()),globals);
			    else return last1.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
		    }
		    break;	
                case 2:
                    last1=StartTailExpansion(args,env,globals);
		
		    if(last1!=KStream.theEmptyStream)
		    {
			    if(exp!=Symbols.CallXOperator)return ComposeTailMatches(env.adjoin((Frame)last1.getHead()),globals);
			    else return last1.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
		    }
		    break;	
                case 1:
                    last1=StartPairExpansion(args,env,globals);
		
		    if(last1!=KStream.theEmptyStream)
		    {
			    if(exp!=Symbols.CallXOperator)return ComposePairMatches(env.adjoin((Frame)last1.getHead()),globals);
			    else return last1.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
		    }
		    break;	
                case 0:
                    last1=StartClauseExpansion(args,env,globals);
		
		    if(last1!=KStream.theEmptyStream)
		    {
			    if(exp!=Symbols.CallXOperator)return ComposeClauseMatches(env.adjoin((Frame)last1.getHead()),globals);
			    else return last1.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
		    }
		    break;	
            }
 
            // With no match, CallXOperator gets an empty stream, a symbol is returned unchanged,
            // and any other exp raises OutOfTheLanguageException.
            if(last1 ==KStream.theEmptyStream)
		    if(exp==Symbols.CallXOperator)
			    outcome=KStream.theEmptyStream;
		    else if(exp is SymbolAtom)
			    return  exp;
			    else throw new OutOfTheLanguageException(exp);
	    return outcome;
	}
        /// <summary>
        /// The copy keeps closureid and takes the supplied environment, so it runs the same
        /// pipeline against new bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new QueryClosure3(closureid,env,null); }
    
    
    }
    
}
