/*
 * Four pattern-directed functions share this class and are told apart by closureid. apply matches
 * the argument list against that id's pattern, which yields a stream of binding frames, and then
 * evaluates a body in the closure environment adjoined with a frame. Each matching method takes
 * the frame built so far and returns an extended frame, the empty stream on failure, or a stream
 * of frames where a segment or an alternative can match more than one way. Later steps are packed
 * into GenericInternalFunction and GenericPromise objects with a label and a state array, and call
 * turns each label back into the method that resumes the match. The frame from before a segment or
 * alternative is kept aside (cframecc) so a retry starts from it rather than from bindings made
 * along the way.
 */
using System;
                  using Zenletia.Kablok.Runtime.parser.sexpressions;
                  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
                  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
                  using Zenletia.Kablok.Runtime.evaluator.environments;
                  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
                  using Zenletia.Kablok.Runtime.evaluator.streams;
                  using Zenletia.Kablok.Runtime.evaluator;
                  using Zenletia.Kablok.Runtime.matcher;
                  using Zenletia.Kablok.Runtime.utils;
                  using Zenletia.Kablok.Runtime.exceptions;
                  namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq{
								[Serializable]
								public class PatternMatchClosure2:ClosureAtom{
											/// <summary>
											/// Pattern entry for closure 3. The negated test is
											/// true only when exp is non-nil and exp.cdr is nil, so
											/// (x) goes on while () and (x y) give the empty
											/// stream. The single element is type-checked and bound
											/// by BindSingleElement, then filtered by the guard in
											/// ContinueMatchRest.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// Every pattern entry starts from the empty frame
												// PairFrame.nil and grows it with addBinding,
												// assigning each result back.
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
													return  ContinueMatchRest( BindSingleElement((exp as Compound).car,cframe,env,globals),env,globals);}
												else{
													// Zero arguments or more than one argument: no
													// frames.
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
											}
											/// <summary>
											/// Guard step for closure 3: the value bound to
											/// SymbolGenerateCsharp is read in env adjoined with
											/// the candidate frame, and the frame survives only
											/// where that value is not FALSE.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatchRest(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals){
												
                        // A failed binding stops here, so the guard is never read for a non-match
                        // and the (Frame) cast below never sees the empty stream.
                        if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult=null;
                        // Adjoining the frame makes the match bindings visible to the lookup
                        // alongside the closure's own environment.
                        tempresult=  LookupRemainingVariable(env.adjoin((Frame)   matchresult),globals);
				        
                        // An empty guard value rejects the frame outright.
                        if(tempresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            tempresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }else{
                            // A single value decides directly: any object other than Globals.FALSE
                            // keeps the whole matchresult, FALSE turns it into the empty stream.
                            if(tempresult.isSingletonStream()){
                                if(tempresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                                    tempresult=(Flowable)  matchresult;
                                else
                                    tempresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }else{
                                // A guard with several values is mapped through label 14, which
                                // returns the saved matchresult for each non-FALSE value and the
                                // empty stream for each FALSE one, so the frame can appear once
                                // per non-FALSE value.
                                tempresult=  tempresult.flatmap(new GenericInternalFunction(this,14,new object[]{matchresult}));
                            }
                        }
                    
                        return tempresult;
                    
											}
											/// <summary>
											/// Supplies the raw guard value for closure 3: the
											/// current binding of SymbolGenerateCsharp, with
											/// nothing applied to it.
											/// </summary>
											public Flowable LookupRemainingVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals){
												return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
											}
											/// <summary>
											/// The element must pass AMHelper.isType for
											/// SymbolRExpression; only then is it bound to
											/// SymbolExpression. On failure the empty stream comes
											/// back and no binding is made.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
                        if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.SymbolRExpression,exp,env,globals))
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                        
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
												
                
												// A Frame is itself a Flowable, so returning it
												// stands for a one-frame success.
												return cframe;
											}
											/// <summary>
											/// Body of closure 3, run against the environment
											/// adjoined with a match frame.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// Reads SymbolExpression, applies the function bound
												// to SymbolPlusKeyword to the two-item list
												// (expression, AtomLiterals.OneAtom), wraps that
												// result in a one-item list and applies the function
												// bound to SymbolSimplifyArithmeticExpression to it;
												// both applications pass null as their expression
												// argument.
												return(env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply((env.lookupVariable(SymbolCatalog.SymbolPlusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolExpression).crossCons(((Sexp)AtomLiterals.OneAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
											}
											/// <summary>
											/// Pattern of closure 2: the same one-argument rule,
											/// with the argument bound to SymbolExpression and no
											/// type test, so any single argument matches.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals){
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
													
                            cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                            return cframe;
                        
												}else{
													// Zero arguments or more than one argument fail.
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
											}
											/// <summary>
											/// Body of closure 2: returns the binding of
											/// SymbolExpression, which BindFirstElement set to the
											/// sole argument.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCurrentFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
                                return env.lookupVariable(SymbolCatalog.SymbolExpression);
                            
											}
											/// <summary>
											/// Pattern entry for closure 1, with the same
											/// one-argument rule as MatchHeadElement; the argument
											/// is handed to MatchExpressionSequence together with
											/// an empty frame.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstExpression(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
													return  MatchExpressionSequence((exp as Compound).car,cframe,env,globals);}
												else{
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
											}
											/// <summary>
											/// Matches the argument as a SymbolVbPropertyKeyword
											/// form, then label 12 binds SymbolTheProp for each
											/// resulting frame.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSequence(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult=null;
												// CheckFunctorExpression reassigns only its own copy
												// of exp, so the exp saved below is still the
												// caller's whole argument and TheProp receives the
												// full form rather than its operands.
												tempresult=  CheckFunctorExpression(exp,cframe,env,globals);
												return tempresult.flatmap(new GenericInternalFunction(this,12,new object[]{exp,env,globals}));
											}
											/// <summary>
											/// Final step of closure 1's pattern, reached through
											/// label 12 with a frame from the segment match.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheProp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                    
												return cframe;
											}
											/// <summary>
											/// A null result from
											/// WfeHelper.wfeFunctorCheckExpression means the
											/// functor check failed. A non-null result is cast to
											/// Compound and its cdr, the operands, is matched next.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbPropertyKeyword))!=null)
                                return MatchSegmentFromStart((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Starts the leading-segment scan with iseg and exp
											/// both at the first operand, so P1 begins empty.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromStart(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  InterleaveSegmentMatches(exp,exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Enumerates every split of the operand list into a
											/// leading segment P1, one element matching the
											/// SymbolVbSubDeclKeyword pattern, and whatever
											/// follows. It returns at the first success,
											/// interleaved with a promise (label 11) that continues
											/// the scan one position further on.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// cframecc is the incoming frame before P1 is added;
												// the retry starts from it and binds a fresh P1
												// instead of inheriting this one.
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframecc=cframe;
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable condresult=null;
												// Example with operands (a b c) where only b
												// matches: P1 first spans a..a (empty) and a fails;
												// exp moves to (b c), P1 becomes (a), and b succeeds
												// with P2 = (c). The promise then resumes at (c)
												// with P1 = (a b), c fails, and the scan ends.
												SegmentAtom segment=new SegmentAtom(iseg,exp);
                        // P1 is bound once, before the loop. The setEnd calls below grow this same
                        // SegmentAtom in place, so cframe does not need rebuilding on each step.
                        cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
                        while(exp!=Compound.nil){
                            // Any non-empty stream counts as success. Once returned, this
                            // SegmentAtom is no longer changed, because the retry creates its own.
                            if((condresult =  MatchElementSequence(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                return condresult.interleave(new GenericPromise(this,11,new object[]{exp,iseg,cframecc,env,globals}));
                            exp=exp.cdr;
                            // Moves the end of P1 to the new position so P1 again covers
                            // everything before exp.
                            segment.setEnd(exp);
                        }
                        // With exp at nil, MatchElementSequence returns the empty stream, so a
                        // scan with no matching element yields no frames; an empty operand list
                        // skips the loop and lands here directly.
                        return MatchElementSequence(exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Needs an element at exp. Its car must match the
											/// SymbolVbSubDeclKeyword pattern, and each resulting
											/// frame is passed, with exp.cdr, to label 10, which
											/// binds the remainder as P2.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp!=Compound.nil)
                                return CheckElementExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Reached through label 10. P2 takes every element
											/// after the matched one, possibly none.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  BindSegmentAtom(exp,exp,cframe,env,globals);
                    
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
															// The SegmentAtom runs from exp to Compound.nil,
															// that is, the whole remainder of the list.
															return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil)));
                    
											}
											/// <summary>
											/// Requires a SymbolVbSubDeclKeyword form and passes
											/// its operands to MatchThreeElements.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbSubDeclKeyword))!=null)
                                return MatchThreeElements((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Takes four leading operands in order: Mods, Type and
											/// Name are bound to the first three, and the fourth
											/// becomes Args, which is then checked by the guard.
											/// The list running out at any step gives the empty
											/// stream, so fewer than four operands never match.
											/// Surviving frames go, with the operands after the
											/// fourth, to label 9, which binds them to Rest.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElements(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												// A three-operand form fails here.
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
													
                                // Args has to be in the frame before MatchWithRemainder adjoins
                                // it, because ApplyRemainderCheck reads SymbolArgs.
                                return  MatchWithRemainder(BindRemainder(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
                            
											}
											/// <summary>
											/// Reached through label 9; Rest receives everything
											/// after the fourth operand.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  BindEndSegment(exp,exp,cframe,env,globals);
                    
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
															// Like P2, Rest is a SegmentAtom reaching to the end
															// of the list, so it is empty when there are exactly
															// four operands.
															return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil)));
                    
											}
											/// <summary>
											/// Has the same guard shape as ContinueMatchRest, but
											/// the test value comes from ApplyRemainderCheck and
											/// multi-value results are filtered through label 8.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithRemainder(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals){
												
                        // A failed binding is passed through without evaluating the guard.
                        if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult=null;
                        tempresult=  ApplyRemainderCheck(env.adjoin((Frame)   matchresult),globals);
				        
                        if(tempresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                            tempresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }else{
                            // A single non-FALSE value keeps the frame; FALSE drops it.
                            if(tempresult.isSingletonStream()){
                                if(tempresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                                    tempresult=(Flowable)  matchresult;
                                else
                                    tempresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }else{
                                // Each value of a multi-value guard is checked separately by label
                                // 8.
                                tempresult=  tempresult.flatmap(new GenericInternalFunction(this,8,new object[]{matchresult}));
                            }
                        }
                    
                        return tempresult;
                    
											}
											/// <summary>
											/// Produces the guard value for the fourth
											/// sub-declaration operand.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemainderCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// If the first value of SymbolGenerateCsharp is
												// FALSE, the result is FALSE without calling
												// anything, and MatchWithRemainder rejects the
												// frame. Otherwise the predicate bound to
												// SymbolContainsOptionalByRefArgQ is applied to the
												// one-item list (Args), and its result decides.
												return((env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):env.lookupVariable(SymbolCatalog.SymbolContainsOptionalByRefArgQ).apply(env.lookupVariable(SymbolCatalog.SymbolArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
											}
											/// <summary>
											/// Args is bound to the fourth operand itself, not to a
											/// segment.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                    
												return cframe;
											}
											/// <summary>
											/// Body of closure 1: applies the function bound to
											/// SymbolConvertSubOptionalArgs2 to a one-item list
											/// holding TheProp, the full property form that
											/// matched.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return(env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(env.lookupVariable(SymbolCatalog.SymbolTheProp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
											}
											/// <summary>
											/// Pattern entry for closure 0; exactly one argument is
											/// required, as in the other entries.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
													return  MatchClauseChain((exp as Compound).car,cframe,env,globals);}
												else{
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
											}
											/// <summary>
											/// Binds SubDecl to the whole argument before any
											/// structure is checked, so the body receives the
											/// unmodified form.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseChain(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult=null;
												cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolSubDecl,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
												tempresult=  cframe;
												// The frame, used as a one-element stream, is
												// flatmapped through label 6 into the
												// sub-declaration match.
												return tempresult.flatmap(new GenericInternalFunction(this,6,new object[]{exp,env,globals}));
											}
											/// <summary>
											/// Resumption point for label 6.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseStart(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  CheckClauseExpression(exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Uses the same SymbolVbSubDeclKeyword test as
											/// CheckElementExpression, but continues into closure
											/// 0's clause pattern.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbSubDeclKeyword))!=null)
                                return MatchClauseBody((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Binds Mods, Type and Name to the first three
											/// operands, then requires the fourth to be a
											/// SegmentAtom whose contents must hold a qualifying
											/// optional argument. Surviving frames go, with the
											/// operands after the fourth, to label 5, which binds
											/// Rest. Fewer than four operands fail.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseBody(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
													
                                // Unlike closure 1, there is no guard on this path; the fourth
                                // operand is matched structurally.
                                return  MatchSegmentValue(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
                            
											}
											/// <summary>
											/// Label 5 resumes here to bind Rest.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  BindClauseSegment(exp,exp,cframe,env,globals);
                    
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
															return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil)));
                    
											}
											/// <summary>
											/// The fourth operand must already be a SegmentAtom;
											/// any other value fails. Its segmentValue() list is
											/// what the argument scan walks.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp as SegmentAtom !=null)
                                return MatchSegmentContents((exp as SegmentAtom).segmentValue(),cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// Starts the scan with iseg and exp both at the
												// first argument, so A1 begins empty.
												return  InterleaveSegmentContents(exp,exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Uses the same split enumeration as
											/// InterleaveSegmentMatches, over the argument list: A1
											/// is the prefix before the argument being tried,
											/// retries go through label 4 from cframecc, and label
											/// 3 later binds A2 to the suffix. Each retry finds the
											/// next matching argument, with a longer A1.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframecc=cframe;
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable condresult=null;
												SegmentAtom segment=new SegmentAtom(iseg,exp);
                        // A1 is bound once here and grown in place by setEnd as the scan advances.
                        cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
                        while(exp!=Compound.nil){
                            // The first argument that yields any frame ends this pass; the promise
                            // carries on from the next position.
                            if((condresult =  MatchSegmentElements(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                                return condresult.interleave(new GenericPromise(this,4,new object[]{exp,iseg,cframecc,env,globals}));
                            exp=exp.cdr;
                            segment.setEnd(exp);
                        }
                        // Reached with exp at nil, this always gives the empty stream, so an
                        // argument list with no qualifying entry produces no frames.
                        return MatchSegmentElements(exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Tries the argument at exp against both
											/// optional-argument shapes; each frame continues
											/// through label 3 with exp.cdr so that A2 gets the
											/// rest.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp!=Compound.nil)
                                return InterleaveFirstMatch(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Label 3 resumes here; A2 covers every argument after
											/// the matched one.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  BindTrailingSegment(exp,exp,cframe,env,globals);
                    
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
															return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp,Compound.nil)));
                    
											}
											/// <summary>
											/// Combines the two accepted shapes of a
											/// SymbolVbArgOptionalKeyword argument: the
											/// four-operand form checked now by CheckSequenceForm,
											/// and the Variant/Object form checked later through
											/// label 2. Their frames are interleaved.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstMatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												// Both alternatives start from this same incoming
												// frame, so bindings made by one never leak into the
												// other; an argument that fits both can yield two
												// frames.
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframecc=cframe;
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable condresult=null;
												condresult=  CheckSequenceForm(exp,cframe,env,globals);
												return condresult.interleave(new GenericPromise(this,2,new object[]{exp,cframecc,env,globals}));
											}
											/// <summary>
											/// Label 2 resumes here with the frame saved before the
											/// first alternative.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalStart(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  CheckOptionalExpression(exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Functor test for the second alternative; the
											/// operands go to MatchOptionalBody.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionalExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbArgOptionalKeyword))!=null)
                                return MatchOptionalBody((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Second alternative: binds ByRefQ to the first
											/// operand, requires the second to be a bare Variant or
											/// Object form, and hands the rest to label 1, which
											/// demands exactly two more operands. The whole form
											/// therefore also has four operands, but ArgType and
											/// VarExp are not bound on this path.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}else{
													
                        cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefQ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                        }
                    
												// With only ByRefQ present, this alternative fails.
												if(exp==Compound.nil){
													return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
													
                                // The type operand is not bound here; InterleaveMatchStep only
                                // tests its shape.
                                return  InterleaveMatchStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
                            
											}
											/// <summary>
											/// Needs exactly two operands. ArgName is bound to the
											/// first, and the argument is rejected if the second is
											/// a bare SymbolNothingKeyword form. Example: (n
											/// (Nothing)) gives the empty stream, while (n x) with
											/// x anything else gives the frame.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp.Length()==2){
													cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
													exp=exp.cdr;
													// The test is inverted: a frame from
													// CheckTerminalExpression means the default is
													// Nothing, and that rejects the argument.
													if(CheckTerminalExpression(exp.car,cframe,env,globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
														return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
														exp=exp.cdr;
                    return cframe;
                }
                    
												// Any operand count other than two fails.
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							      
											}
											/// <summary>
											/// Returns cframe unchanged only for a
											/// SymbolNothingKeyword form with no operands, and the
											/// empty stream otherwise; MatchTwoPartForm uses it as
											/// a negative test.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTerminalExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolNothingKeyword))!=null)
                                return MatchEndOfInput((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Accepts only an empty operand list, so (Nothing)
											/// passes and (Nothing x) does not.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
                        return cframe;
                    }
					
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							
											}
											/// <summary>
											/// Lets the type operand be a bare Variant form, tried
											/// now, or a bare Object form, tried through label 0.
											/// Both tries start from cframecc, and neither adds a
											/// binding.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatchStep(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframecc=cframe;
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable condresult=null;
												condresult=  CheckEmptyPattern(exp,cframe,env,globals);
												return condresult.interleave(new GenericPromise(this,0,new object[]{exp,cframecc,env,globals}));
											}
											/// <summary>
											/// Label 0 resumes here with the saved frame.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminalStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return  CheckTerminalMatch(exp,cframe,env,globals);
                    
											}
											/// <summary>
											/// Accepts a SymbolObjectKeyword form; MatchTerminalEnd
											/// then requires that it has no operands.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTerminalMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolObjectKeyword))!=null)
                                return MatchTerminalEnd((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Succeeds only when the Object form has no operands.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
                        return cframe;
                    }
					
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							
											}
											/// <summary>
											/// Accepts a SymbolVariantKeyword form; MatchEmptyEnd
											/// then requires that it has no operands.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVariantKeyword))!=null)
                                return MatchEmptyEnd((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Succeeds only when the Variant form has no operands.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
                        return cframe;
                    }
					
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							
											}
											/// <summary>
											/// First alternative: a SymbolVbArgOptionalKeyword form
											/// whose operands go to MatchFourPartForm.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceForm(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbArgOptionalKeyword))!=null)
                                return MatchFourPartForm((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											/// <summary>
											/// Needs exactly four operands: ByRefQ, then a type
											/// that must not be a bare SymbolDateKeyword form, then
											/// ArgName, then a default that must not pass
											/// AMHelper.isType for SymbolRConstantExpression. Type
											/// and default are bound as ArgType and VarExp only
											/// after their negative checks pass. Any other count
											/// fails.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp.Length()==4){
													cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefQ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
													exp=exp.cdr;
													// The test is inverted: a frame from
													// CheckQualifiedExpression means the type is a bare
													// Date form, and that rejects the argument.
													if(CheckQualifiedExpression(exp.car,cframe,env,globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
														return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
												
														 cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
													exp=exp.cdr;
                        							cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
													exp=exp.cdr;
                        							// The test is inverted again: CheckSymbolType
                        							// returns the frame for a constant default, and that
                        							// rejects; only a non-constant default is bound as
                        							// VarExp.
                        							if(CheckSymbolType(exp.car,cframe,env,globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
														return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
														
														cframe=  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolVarExp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
								exp=exp.cdr;
                            return cframe;
                        }
                    
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							      
											}
											/// <summary>
											/// Returns cframe when exp is of type
											/// SymbolRConstantExpression and the empty stream
											/// otherwise; MatchFourPartForm uses it as a negative
											/// test.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolType(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												
                        if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.SymbolRConstantExpression,exp,env,globals))
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    return cframe;
                
											}
											/// <summary>
											/// Accepts only a SymbolDateKeyword form with no
											/// operands; MatchFourPartForm uses it as a negative
											/// test.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQualifiedExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if((exp =  WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolDateKeyword))!=null)
                                return MatchQualifiedEnd((exp as Compound).cdr,cframe,env,globals);
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        
											}
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												if(exp==Compound.nil){
                        return cframe;
                    }
					
												return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							
											}
											/// <summary>
											/// Body of closure 0: applies the function bound to
											/// SymbolConvertSubOptionalArgs2 to a one-item list
											/// holding SubDecl, the whole sub declaration bound
											/// before matching.
											/// </summary>
											public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestOfPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
												return(env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(env.lookupVariable(SymbolCatalog.SymbolSubDecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
											}
											/// <summary>
											/// Turns a label and the state array saved in a
											/// GenericInternalFunction or GenericPromise back into
											/// a method call. arg is the stream element being
											/// mapped: a frame for most flatmap labels, a guard
											/// value for labels 14 and 8. A label with no case
											/// returns null.
											/// </summary>
											public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
												switch(label){
												// Labels 15, 13 and 7 are the call-x bodies of
												// closures 3, 1 and 0. The head of arg is cast to
												// Frame, adjoined to the closure env, kept in the
												// static InternalFunction.addjoinresult, and passed
												// straight to the body with state[0] as globals.
												case 15:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame)    arg.getHead());
                return  ApplyCombinedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
								// Labels 14 and 8 filter multi-value guards: a non-FALSE arg keeps
								// the frame saved in state[0], which is returned after the break;
								// FALSE drops it.
								case 14:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
                    result=(Flowable)state[0];
                }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
					
									    break;
								case 13:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame)    arg.getHead());
                return  ApplyBoundSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
								// Label 12: arg is a frame from the property-form match, and
								// state[0] is the whole argument that TheProp receives.
								case 12:
					return  BindSequenceItem((Sexp)state[0],(Frame)   arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								// Labels 11 and 4 are the promise retries of the segment scans.
								// They restart one element after the saved position, with the
								// saved segment start and the frame from before the segment
								// binding.
								case 11:
					return  InterleaveSegmentMatches(((Compound)state[0]).cdr,(Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
								// Labels 10, 9, 5 and 3 bind the trailing segment (P2, Rest, Rest
								// and A2) from the saved position onward.
								case 10:
					return  MatchSegmentStart((Compound)state[0],(Frame)   arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								case 9:
					return  MatchSegmentFromEnd((Compound)state[0],(Frame)    arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								case 8:
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
                    result=(Flowable)state[0];
                }else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
					
									    break;
								case 7:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame)    arg.getHead());
                return  ApplyRestOfPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
								case 6:
					// Label 6: arg is the frame holding SubDecl, and state[0] is the argument to
					// match as a sub declaration.
					return  MatchClauseStart((Sexp)state[0],(Frame)   arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								case 5:
					return  MatchClauseSegment((Compound)state[0],(Frame)    arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								case 4:
					return  InterleaveSegmentContents(((Compound)state[0]).cdr,(Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
								case 3:
					return  MatchTailSegment((Compound)state[0],(Frame)    arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								// Labels 2 and 0 are promise alternatives for one optional
								// argument. They use the frame saved in state[1], not arg.
								case 2:
					return  MatchOptionalStart((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
								// Label 1 finishes the Variant/Object alternative on its last two
								// operands.
								case 1:
					return  MatchTwoPartForm((Compound)state[0],(Frame)    arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
								case 0:
					return  MatchTerminalStart((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
								}
											// Reached only from labels 14 and 8, or from a label
											// with no case.
											return result;
									}
											/// <summary>
											/// Chooses which pattern and body apply runs; ids 0 to
											/// 3 are handled, and getcopy carries the id over.
											/// </summary>
											public int closureid = 0;
											
							/// <summary>
							/// env goes to the ClosureAtom base, where bodies and continuations
							/// read it.
							/// </summary>
							public PatternMatchClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env) {
							    this.closureid = cid;
							}
							
							/// <summary>
							/// For this closure id, runs the pattern on args. When exp is
							/// SymbolCallXOperator, every matching frame goes through the body in a
							/// labelled continuation and the resulting stream is returned.
							/// Otherwise only the first frame (getHead) is used and the body's
							/// value is returned directly.
							/// </summary>
							public override Flowable apply(Compound args,Flowable exp,Globals globals)
							   {
							       Flowable result=null;
							       Flowable condstatement=null;
					if(this.closureid==3){
								                // Closure 3: one argument of type SymbolRExpression,
								                // guarded by SymbolGenerateCsharp.
								                condstatement=   MatchHeadElement(args,env,globals);
								                if(condstatement!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								                    if(exp!=SymbolCatalog.SymbolCallXOperator)
								                        result = ApplyCombinedQuery(env.adjoin((Frame)condstatement.getHead()),globals);
								                    else
								                        return condstatement.flatmap(new GenericInternalFunction(this,15,new object[]{globals}));
								                }
								            
					}else{ 	if(this.closureid==2){
								                // Closure 2 has no call-x branch, so even under
								                // SymbolCallXOperator only the first frame is used.
								                condstatement=   BindFirstElement(args,env,globals);
								                if(condstatement!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								                    result = LookupCurrentFrame(env.adjoin((Frame)condstatement.getHead()),globals);
								                }
								            
					}else{ 	if(this.closureid==1){
								                // Closure 1: one SymbolVbPropertyKeyword form
								                // containing a guarded sub declaration.
								                condstatement=   MatchFirstExpression(args,env,globals);
								                if(condstatement!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								                    if(exp!=SymbolCatalog.SymbolCallXOperator)
								                        result = ApplyBoundSequence(env.adjoin((Frame)condstatement.getHead()),globals);
								                    else
								                        return condstatement.flatmap(new GenericInternalFunction(this,13,new object[]{globals}));
								                }
								            
					}else{ 	if(this.closureid==0){
								                // Closure 0: one sub declaration whose argument
								                // segment holds a qualifying optional argument.
								                condstatement=   MatchFirstClause(args,env,globals);
								                if(condstatement!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								                    if(exp!=SymbolCatalog.SymbolCallXOperator)
								                        result = ApplyRestOfPattern(env.adjoin((Frame)condstatement.getHead()),globals);
								                    else
								                        return condstatement.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));
								                }
								            
					}}}}
					       // No match: under SymbolCallXOperator the empty stream is returned;
					       // otherwise a SymbolAtom exp comes back unchanged, and any other exp
					       // raises OutOfTheLanguageException.
					       if(condstatement==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
							            if(exp==SymbolCatalog.SymbolCallXOperator){
							                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							            }else{
							            if(exp as SymbolAtom!=null){
							                result=exp;
							            }else{
							                throw new OutOfTheLanguageException(exp);
							            }}
							       }
							       return result;
							   }
							
							/// <summary>
							/// Builds a new closure with the same id over the given environment,
							/// passing globals as null.
							/// </summary>
							public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
							   {
							       return new PatternMatchClosure2(closureid,env,null);
							      }
							}
								}
