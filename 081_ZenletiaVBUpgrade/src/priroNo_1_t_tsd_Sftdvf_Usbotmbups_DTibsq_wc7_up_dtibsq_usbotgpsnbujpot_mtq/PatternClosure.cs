/*
 * Implements rewrite closures that match their argument list against fixed S-expression shapes
 * and, on success, build a replacement expression from the matched bindings. apply picks one of
 * four patterns by closureid. Matchers return a Frame as their result, or KStream.theEmptyStream
 * when nothing matches. Backtracking over list splits is lazy: each loop returns its first success
 * interleaved with a GenericPromise that resumes the scan later. Continuations carry a numeric
 * label and a state array and come back through call, which dispatches them to the next matching
 * step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
 /// <summary>
 /// A closure whose matching and body-building are selected by closureid; the environment it
 /// evaluates bodies in is the env field inherited from ClosureAtom.
 /// </summary>
 [Serializable]public class PatternClosure: ClosureAtom{
  /// <summary>
  /// Pattern for closureid 3: the argument list must have exactly three elements. ClassName and
  /// InnerDeclarations take the first two, and the third must be a SegmentAtom. For example, two or
  /// four arguments give the empty stream.
  /// </summary>
  public Flowable BindOperands(Compound exp,Environment env,Globals globals) {
   Frame frame_206=PairFrame.nil;
   if(exp!=Compound.nil) {
    frame_206=frame_206.addBinding(new Binding(TransformationSymbols.ClassName,(Flowable)exp.car));
    exp=exp.cdr;
   }  else  {
    return KStream.theEmptyStream;
   } 
   if(exp!=Compound.nil) {
    frame_206=frame_206.addBinding(new Binding(TransformationSymbols.InnerDeclarations,(Flowable)exp.car));
    exp=exp.cdr;
   }  else  {
    return KStream.theEmptyStream;
   } 
   // Checking exp.cdr against nil rejects any fourth argument, so only a list of exactly three is
   // accepted.
   if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
    return EvalSegmentValue(exp.car,frame_206,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  /// <summary>
  /// Any third argument other than a SegmentAtom makes the whole match fail.
  /// </summary>
  public Flowable EvalSegmentValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if(exp is SegmentAtom){
    return EvalSegmentFromList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable EvalSegmentFromList(Compound exp,Frame cframe,Environment env,Globals globals) {
   return AddSegmentBinding(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// iseg is unused here; Packages is bound to a segment that spans the whole list, from exp
  /// through to the nil end.
  /// </summary>
  public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   return cframe=cframe.addBinding(new Binding(TransformationSymbols.Packages,(Flowable)new SegmentAtom(exp,Compound.nil)));
  }
  /// <summary>
  /// Body for closureid 3, read from the inside out. Packages, as a one-item list, is passed to
  /// SegmentUniqueEqual. That result is spliced in as the arguments to MultiplePackages. The
  /// MultiplePackages result is then put in front of the spliced InnerDeclarations, and the whole
  /// list is passed to Package. Every name is looked up in env, which the caller has already
  /// extended with the matched frame.
  /// </summary>
  public Flowable CrossProductJoin(Environment env,Globals globals) {
   return env.lookupVariable(TransformationSymbols.Package).apply((env.lookupVariable(TransformationSymbols.MultiplePackages).apply(env.lookupVariable(TransformationSymbols.SegmentUniqueEqual).apply(env.lookupVariable(TransformationSymbols.Packages).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(TransformationSymbols.InnerDeclarations).crossAppend(Compound.nil))),null,globals);
  }
  /// <summary>
  /// Pattern for closureid 2 starts from an empty frame and scans the argument list for an element
  /// that starts the Imports-then-Package shape.
  /// </summary>
  public Flowable ProcessSequence(Compound exp,Environment env,Globals globals) {
   Frame frame_188=PairFrame.nil;
   return ProcessSequenceLoop(exp,exp,frame_188,env,globals);
  }
  /// <summary>
  /// Tries each position in turn as the Imports element. BeforeImports is bound to the prefix
  /// before that position, iseg is the list start, and exp is the current position.
  /// </summary>
  public Flowable ProcessSequenceLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   Frame loop_cframe=cframe;
   Flowable lout=null;
   // One SegmentAtom is reused across the loop and its end is advanced in place, so the binding
   // already in cframe grows with the scan. For example, with (a b c) it covers (), then (a), then
   // (a b).
   SegmentAtom loop_segment=new SegmentAtom(iseg,exp);
   cframe=cframe.addBinding(new Binding(TransformationSymbols.BeforeImports,(Flowable)loop_segment));
   while(exp!=Compound.nil)  {
    if((lout=ProcessFirstElement(exp,cframe,env,globals))!=KStream.theEmptyStream) {
     // Returns the first success at once. The promise, label 8, resumes from exp.cdr with
     // loop_cframe, which lacks this BeforeImports binding, so the resumed call binds a fresh
     // segment instead of reusing this one, whose end stays fixed.
     return lout.interleave(new GenericPromise(this,8,exp,iseg,loop_cframe,env,globals));
    } 
    exp=exp.cdr;
    loop_segment.setEnd(exp);
   }
   // After the loop exp is nil, so this call always yields the empty stream; the prefix then
   // covers the whole list.
   return ProcessFirstElement(exp,cframe,env,globals);
  }
  /// <summary>
  /// Binds the element through ProcessOperand. Label 7 then matches the remaining list, exp.cdr,
  /// against the alternatives for each resulting frame.
  /// </summary>
  public Flowable ProcessFirstElement(Compound exp,Frame cframe,Environment env,Globals globals) {
   if(exp!=Compound.nil) {
    return ProcessOperand(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessAlternatives(Compound exp,Frame cframe,Environment env,Globals globals) {
   return ProcessAlternativesLoop(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// Same split-scan as ProcessSequenceLoop, over the elements after the Imports element.
  /// AfterImports holds the skipped prefix, and label 6 resumes the scan.
  /// </summary>
  public Flowable ProcessAlternativesLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   Frame loop_cframe=cframe;
   Flowable lout=null;
   SegmentAtom loop_segment=new SegmentAtom(iseg,exp);
   cframe=cframe.addBinding(new Binding(TransformationSymbols.AfterImports,(Flowable)loop_segment));
   while(exp!=Compound.nil)  {
    if((lout=ProcessAlternativesRest(exp,cframe,env,globals))!=KStream.theEmptyStream) {
     return lout.interleave(new GenericPromise(this,6,exp,iseg,loop_cframe,env,globals));
    } 
    exp=exp.cdr;
    loop_segment.setEnd(exp);
   }
   return ProcessAlternativesRest(exp,cframe,env,globals);
  }
  /// <summary>
  /// The chosen element must be a Package call. Label 5 then binds AfterPackage to everything after
  /// it.
  /// </summary>
  public Flowable ProcessAlternativesRest(Compound exp,Frame cframe,Environment env,Globals globals) {
   if(exp!=Compound.nil) {
    return ProcessFunctorCall(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
   return AddSegmentFrame(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// AfterPackage takes the whole remainder of the list, so this step never fails.
  /// </summary>
  public Flowable AddSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   return cframe=cframe.addBinding(new Binding(TransformationSymbols.AfterPackage,(Flowable)new SegmentAtom(exp,Compound.nil)));
  }
  /// <summary>
  /// wfeFunctorCheckExpression returns null unless exp has the Package head; on success, only the
  /// call's arguments (cdr) are scanned.
  /// </summary>
  public Flowable ProcessFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Package))!=null) {
    return ProcessFunctorArgs(((Compound)exp).cdr,cframe,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessFunctorArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   return ProcessFunctorArgsLoop(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// Scans the Package call's arguments. BeforeConstContainer is the prefix before the candidate,
  /// and label 4 resumes at the next position.
  /// </summary>
  public Flowable ProcessFunctorArgsLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   Frame loop_cframe=cframe;
   Flowable lout=null;
   SegmentAtom loop_segment=new SegmentAtom(iseg,exp);
   cframe=cframe.addBinding(new Binding(TransformationSymbols.BeforeConstContainer,(Flowable)loop_segment));
   while(exp!=Compound.nil)  {
    if((lout=ProcessMatchedArgs(exp,cframe,env,globals))!=KStream.theEmptyStream) {
     return lout.interleave(new GenericPromise(this,4,exp,iseg,loop_cframe,env,globals));
    } 
    exp=exp.cdr;
    loop_segment.setEnd(exp);
   }
   return ProcessMatchedArgs(exp,cframe,env,globals);
  }
  /// <summary>
  /// The candidate argument must pass MatchSchArgs driven by an EnvironmentMatcher.
  /// SchMatcherInternalFunction then runs with TransformationSymbols.Sch on each resulting frame.
  /// Finally, label 3 binds AfterConstContainer to the arguments after the candidate.
  /// </summary>
  public Flowable ProcessMatchedArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   if(exp!=Compound.nil) {
    return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosure.EnvironmentMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(TransformationSymbols.Sch,new SchMatcherFuncList(new PatternClosure.EnvironmentMatcher(env),null),exp.car,env)).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable AddMatchFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
   return AddMatchFrameBinding(exp,exp,cframe,env,globals);
  }
  public Flowable AddMatchFrameBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   return cframe=cframe.addBinding(new Binding(TransformationSymbols.AfterConstContainer,(Flowable)new SegmentAtom(exp,Compound.nil)));
  }
  /// <summary>
  /// Binds TheImports to the element before checking its shape. The frame itself is the one-result
  /// stream, so label 2 checks the element against it.
  /// </summary>
  public Flowable ProcessOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
   Flowable lout=null;
   cframe=cframe.addBinding(new Binding(TransformationSymbols.TheImports,(Flowable)exp));
   lout=cframe;
   return lout.flatmap(new GenericInternalFunction(this,2,exp,env,globals));
  }
  public Flowable ProcessOperandChecked(Sexp exp,Frame cframe,Environment env,Globals globals) {
   return ProcessSexpCheck(exp,cframe,env,globals);
  }
  /// <summary>
  /// The element must be an Imports call; RestImports then takes all of its arguments.
  /// </summary>
  public Flowable ProcessSexpCheck(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Imports))!=null) {
    return ProcessCdr(((Compound)exp).cdr,cframe,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessCdr(Compound exp,Frame cframe,Environment env,Globals globals) {
   return AddCdrFrame(exp,exp,cframe,env,globals);
  }
  public Flowable AddCdrFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
   return cframe=cframe.addBinding(new Binding(TransformationSymbols.RestImports,(Flowable)new SegmentAtom(exp,Compound.nil)));
  }
  /// <summary>
  /// Body for closureid 2 rebuilds the list, with segment bindings spliced and single bindings
  /// inserted: BeforeImports, TheConst, TheImports, AfterImports, then a Package call, then
  /// AfterPackage. The Package call holds BeforeConstContainer, a Caret call on Sch and an
  /// AnyFunctor call, and AfterConstContainer. The AnyFunctor call's arguments are BeforeConst and
  /// AfterConst, so TheConst is left out of them and moved ahead of TheImports.
  /// </summary>
  public Flowable BuildMainPipeline(Environment env,Globals globals) {
   return env.lookupVariable(TransformationSymbols.Unit).apply((env.lookupVariable(TransformationSymbols.BeforeImports).crossAppend(env.lookupVariable(TransformationSymbols.TheConst).crossCons(env.lookupVariable(TransformationSymbols.TheImports).crossCons(env.lookupVariable(TransformationSymbols.AfterImports).crossAppend(env.lookupVariable(TransformationSymbols.Package).apply(env.lookupVariable(TransformationSymbols.BeforeConstContainer).crossAppend(env.lookupVariable(TransformationSymbols.Caret).apply(env.lookupVariable(TransformationSymbols.Sch).crossCons(env.lookupVariable(TransformationSymbols.AnyFunctor).apply(env.lookupVariable(TransformationSymbols.BeforeConst).crossAppend(env.lookupVariable(TransformationSymbols.AfterConst).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(TransformationSymbols.AfterConstContainer).crossAppend(Compound.nil))),null,globals).crossCons(env.lookupVariable(TransformationSymbols.AfterPackage).crossAppend(Compound.nil))))))),null,globals);
  }
  /// <summary>
  /// Pattern for closureid 1: exactly one argument, which must be a DoubleType call with no
  /// arguments; no bindings are made.
  /// </summary>
  public Flowable ProcessSingleArgument(Compound exp,Environment env,Globals globals) {
   Frame frame_225=PairFrame.nil;
   if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
    return ProcessSingleFunctor(exp.car,frame_225,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessSingleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.DoubleType))!=null) {
    return ReturnFrameIfEmpty(((Compound)exp).cdr,cframe,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  /// <summary>
  /// Returning the empty frame signals success. Any argument inside the call fails the match.
  /// </summary>
  public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
   if(exp==Compound.nil) {
    return cframe;
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  /// <summary>
  /// Body for closureid 1 ignores the environment and yields a fixed atom.
  /// </summary>
  public Flowable ReturnFirstEmpty(Environment env,Globals globals) {
   return KnownAtoms.DoubleTypeName;
  }
  /// <summary>
  /// Pattern for closureid 0 mirrors closureid 1, with StringType in place of DoubleType.
  /// </summary>
  public Flowable ProcessUnaryArgument(Compound exp,Environment env,Globals globals) {
   Frame frame_228=PairFrame.nil;
   if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
    return ProcessUnaryFunctor(exp.car,frame_228,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ProcessUnaryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.StringType))!=null) {
    return ReturnUnaryFrame(((Compound)exp).cdr,cframe,env,globals);
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  public Flowable ReturnUnaryFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
   if(exp==Compound.nil) {
    return cframe;
   }  else  {
    return KStream.theEmptyStream;
   } 
  }
  /// <summary>
  /// Body for closureid 0 likewise yields a fixed atom whatever the bindings.
  /// </summary>
  public Flowable ReturnSecondEmpty(Environment env,Globals globals) {
   return KnownAtoms.StringTypeName;
  }
  /// <summary>
  /// Resumes continuations by label. Labels 10, 9, 1 and 0 take a matched stream, extend env with
  /// its head frame and run a body; their state holds only globals. Labels 8, 6 and 4 resume split
  /// loops from state holding the position, list start, frame, env and globals. The other labels
  /// continue matching with arg as the current frame.
  /// </summary>
  public override Flowable call(int label,object[] state,Sexp arg) {
   Flowable retval=null;
   switch(label){
    case 10:
     // The extended environment goes through the shared InternalFunction.addjoinresult field and
     // is read back on the next line.
     InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
     retval=CrossProductJoin(InternalFunction.addjoinresult,(Globals)state[0]);
     break;
    case 9:
     InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
     retval=BuildMainPipeline(InternalFunction.addjoinresult,(Globals)state[0]);
     break;
    case 8:
     // Moves one step past the position saved when the promise was made.
     retval=ProcessSequenceLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
     break;
    case 7:
     retval=ProcessAlternatives((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
     break;
    case 6:
     retval=ProcessAlternativesLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
     break;
    case 5:
     retval=ProcessSegmentMatch((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
     break;
    case 4:
     retval=ProcessFunctorArgsLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
     break;
    case 3:
     retval=AddMatchFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
     break;
    case 2:
     retval=ProcessOperandChecked((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
     break;
    case 1:
     InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
     retval=ReturnFirstEmpty(InternalFunction.addjoinresult,(Globals)state[0]);
     break;
    case 0:
     InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
     retval=ReturnSecondEmpty(InternalFunction.addjoinresult,(Globals)state[0]);
     break;
   } 
   return retval;
  }
  /// <summary>
  /// Selects which pattern and body apply and getcopy use, from 0 to 3; the constructor ignores
  /// globals.
  /// </summary>
  public int closureid=0;
  public PatternClosure(int cid,Environment env,Globals globals): base(env) {
   closureid=cid;
  }
  /// <summary>
  /// exp acts as a mode flag. If it is CallXOperator, every matching frame is run through the body
  /// through flatmap, and a failed match gives the empty stream. Otherwise only the first frame's
  /// body is returned.
  /// </summary>
  public override Flowable apply(Compound args,Flowable exp,Globals globals) {
   Flowable retval=null;
   Flowable matched_exp=null;
   switch(closureid){
    case 3:
     matched_exp=BindOperands(args,env,globals);
     if(matched_exp!=KStream.theEmptyStream) {
      if(exp!=TransformationSymbols.CallXOperator) {
       retval=CrossProductJoin(env.adjoin((Frame)matched_exp.getHead()),globals);
      }  else  {
       // Labels 10, 9, 1 and 0 in call repeat the direct body calls for each frame of the stream.
       retval=matched_exp.flatmap(new GenericInternalFunction(this,10,globals));
      } 
     } 
     break;
    case 2:
     matched_exp=ProcessSequence(args,env,globals);
     if(matched_exp!=KStream.theEmptyStream) {
      if(exp!=TransformationSymbols.CallXOperator) {
       retval=BuildMainPipeline(env.adjoin((Frame)matched_exp.getHead()),globals);
      }  else  {
       retval=matched_exp.flatmap(new GenericInternalFunction(this,9,globals));
      } 
     } 
     break;
    case 1:
     matched_exp=ProcessSingleArgument(args,env,globals);
     if(matched_exp!=KStream.theEmptyStream) {
      if(exp!=TransformationSymbols.CallXOperator) {
       retval=ReturnFirstEmpty(env.adjoin((Frame)matched_exp.getHead()),globals);
      }  else  {
       retval=matched_exp.flatmap(new GenericInternalFunction(this,1,globals));
      } 
     } 
     break;
    case 0:
     matched_exp=ProcessUnaryArgument(args,env,globals);
     if(matched_exp!=KStream.theEmptyStream) {
      if(exp!=TransformationSymbols.CallXOperator) {
       retval=ReturnSecondEmpty(env.adjoin((Frame)matched_exp.getHead()),globals);
      }  else  {
       retval=matched_exp.flatmap(new GenericInternalFunction(this,0,globals));
      } 
     } 
     break;
   } 
   // When nothing matches and exp is not CallXOperator, a symbol exp is returned unchanged. Any
   // other exp raises OutOfTheLanguageException.
   if(matched_exp==KStream.theEmptyStream) {
    if(exp==TransformationSymbols.CallXOperator) {
     retval=KStream.theEmptyStream;
    }  else  {
     if(exp is SymbolAtom) {
      retval=exp;
     }  else  {
      throw new OutOfTheLanguageException(exp);
     } 
    } 
   } 
   return retval;
  }
  /// <summary>
  /// The copy keeps closureid but evaluates in the given environment.
  /// </summary>
  public override ClosureAtom getcopy(Environment env) {
   return new PatternClosure(closureid,env,null);
  }
  /// <summary>
  /// Matcher used by MatchSchArgs. It accepts a compound whose head binds to AnyFunctor and whose
  /// arguments contain a CcConst call. It binds BeforeConst, TheConst, ConstContents and AfterConst
  /// around that call.
  /// </summary>
  [Serializable]public class EnvironmentMatcher: SchMatcherFunc{
   Environment env=null;
   public EnvironmentMatcher(Environment e) {
    env=e;
   }
   /// <summary>
   /// wfeCheckExpression returns null for anything it rejects; on success the result is handled as
   /// a Compound.
   /// </summary>
   public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
    if((exp=WfeHelper.wfeCheckExpression(exp))!=null) {
     return MatchHead((Compound)exp,cframe,env,globals);
    }  else  {
     return KStream.theEmptyStream;
    } 
   }
   /// <summary>
   /// An empty compound fails. Otherwise the head is bound and only the arguments are scanned.
   /// </summary>
   public Flowable MatchHead(Compound exp,Frame cframe,Environment env,Globals globals) {
    if(exp!=Compound.nil) {
     cframe=cframe.addBinding(new Binding(TransformationSymbols.AnyFunctor,(Flowable)exp.car));
     exp=exp.cdr;
    }  else  {
     return KStream.theEmptyStream;
    } 
    return MatchTailLoop(exp,exp,cframe,env,globals);
   }
   /// <summary>
   /// Split-scan over the arguments. BeforeConst is the growing prefix, and label 2 resumes at the
   /// next position.
   /// </summary>
   public Flowable MatchTailLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
    Frame loop_cframe=cframe;
    Flowable lout=null;
    SegmentAtom loop_segment=new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(TransformationSymbols.BeforeConst,(Flowable)loop_segment));
    while(exp!=Compound.nil)  {
     if((lout=MatchTailRest(exp,cframe,env,globals))!=KStream.theEmptyStream) {
      return lout.interleave(new GenericPromise(this,2,exp,iseg,loop_cframe,env,globals));
     } 
     exp=exp.cdr;
     loop_segment.setEnd(exp);
    }
    return MatchTailRest(exp,cframe,env,globals);
   }
   /// <summary>
   /// Each frame from MatchElement goes through label 1, which binds AfterConst to the arguments
   /// after the element.
   /// </summary>
   public Flowable MatchTailRest(Compound exp,Frame cframe,Environment env,Globals globals) {
    if(exp!=Compound.nil) {
     return MatchElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
    }  else  {
     return KStream.theEmptyStream;
    } 
   }
   public Flowable MatchSegmentItem(Compound exp,Frame cframe,Environment env,Globals globals) {
    return AddMatchSegmentFrame(exp,exp,cframe,env,globals);
   }
   public Flowable AddMatchSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
    return cframe=cframe.addBinding(new Binding(TransformationSymbols.AfterConst,(Flowable)new SegmentAtom(exp,Compound.nil)));
   }
   /// <summary>
   /// TheConst is bound before the shape check, and label 0 then requires the element to be a
   /// CcConst call.
   /// </summary>
   public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
    Flowable lout=null;
    cframe=cframe.addBinding(new Binding(TransformationSymbols.TheConst,(Flowable)exp));
    lout=cframe;
    return lout.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
   }
   public Flowable MatchSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
    return MatchFunctor(exp,cframe,env,globals);
   }
   public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.CcConst))!=null) {
     return MatchFunctorArgs(((Compound)exp).cdr,cframe,env,globals);
    }  else  {
     return KStream.theEmptyStream;
    } 
   }
   public Flowable MatchFunctorArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
    return AddFunctorFrame(exp,exp,cframe,env,globals);
   }
   /// <summary>
   /// ConstContents takes all of the CcConst call's arguments, so this step always succeeds once
   /// the head has matched.
   /// </summary>
   public Flowable AddFunctorFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
    return cframe=cframe.addBinding(new Binding(TransformationSymbols.ConstContents,(Flowable)new SegmentAtom(exp,Compound.nil)));
   }
   /// <summary>
   /// Same label scheme as the outer call. Label 2 advances the split loop, and labels 1 and 0
   /// continue with arg as the current frame.
   /// </summary>
   public override Flowable call(int label,object[] state,Sexp arg) {
    Flowable retval=null;
    switch(label){
     case 2:
      retval=MatchTailLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
     case 1:
      retval=MatchSegmentItem((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
     case 0:
      retval=MatchSexp((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
    } 
    return retval;
   }
   /// <summary>
   /// Entry point used by MatchSchArgs; it ignores the stored env and uses the env argument.
   /// </summary>
   public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals) {
    return MatchExpression(exp,cframe,env,globals);
   }
  }
 }
}
