/*
 * Implements four numbered rule bodies as one closure. apply picks a body by closureid, binds the
 * call arguments into a Frame by position or by pattern, and on success evaluates that body in the
 * closure environment adjoined with the frame. Body 2 hands its last argument to the nested
 * SchemeFormMatcher, which searches a Seq form for a For loop and checks a guard;
 * BuildExpansionResult then rebuilds a Seq around that loop. Pattern results are lazy streams, and
 * the call methods resume matching or evaluation from an integer label plus saved state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq
{
	/// <summary>
	/// Serializable so closures can be saved with the runtime objects that hold them.
	/// </summary>
	[Serializable]
	public class SchemeFormClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule body in apply; only the values 0 to 3 have a case, and any other id
		/// leaves both results null so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals parameter is not stored; only the id and the environment passed to the base
		/// class are kept.
		/// </summary>
		public SchemeFormClosure(int cid, Environment env, Globals globals)
		:base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Stays null unless a case matches or the failure handling below assigns it.
			Flowable result=null;
			Flowable preresult=null;
			// Each case follows the same shape: bind arguments, and if the binding stream is not
			// empty evaluate the body in env adjoined with the first frame.
			switch(closureid)
			{
				case 3:
					preresult=BindSevenArguments(args, env, globals);
					if(preresult!=KStream.theEmptyStream)
					{
						result=LookupLastArgument(env.adjoin(preresult.getHead() as Frame), globals);
						break;
					}
					break;
				case 2:
					// For this body and case 0, a CallXOperator request gets every match through
					// flatmap; any other exp uses only the head frame.
					preresult=MatchFourArguments(args, env, globals);
					if(preresult!=KStream.theEmptyStream)
					{
						if(exp!=Symbols.CallXOperator)
						{
							result=BuildExpansionResult(env.adjoin(preresult.getHead() as Frame), globals);
							break;
						}
						else
						{
							// Label 1 sends each matched frame back into call, which evaluates
							// BuildExpansionResult with that frame.
							result=preresult.flatmap(new GenericInternalFunction(this, 1, globals));
							break;
						}
					}
					break;
				case 1:
					preresult=BindFiveArguments(args, env, globals);
					if(preresult!=KStream.theEmptyStream)
					{
						result=LookupFinalArgument(env.adjoin(preresult.getHead() as Frame), globals);
						break;
					}
					break;
				case 0:
					preresult=BindHeadAndMatchRest(args, env, globals);
					if(preresult!=KStream.theEmptyStream)
					{
						if(exp!=Symbols.CallXOperator)
						{
							result=ReturnTrue(env.adjoin(preresult.getHead() as Frame), globals);
							break;
						}
						else
						{
							// Label 0 sends each matched frame back into call, which evaluates
							// ReturnTrue.
							result=preresult.flatmap(new GenericInternalFunction(this, 0, globals));
							break;
						}
					}
					break;
			}
			// No match: a CallXOperator request gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp throws OutOfTheLanguageException.
			if(preresult==KStream.theEmptyStream)
			{
				if(exp==Symbols.CallXOperator)
				{
					result=KStream.theEmptyStream;
				}
				else
				if(exp as SymbolAtom!=null)
				{
					result=exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies the rule onto a new environment, keeping closureid; passing null globals is
		/// harmless because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SchemeFormClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Positional binding for body 3: succeeds only with exactly 7 arguments, binding them in
		/// order; a count of 6 or 8 returns the empty stream.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Environment env, Globals globals)
		{
				Frame returnframe=PairFrame.nil;
			
									if(exp.Length()==7)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.Vb6TypeFromArray, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.TypeFromArray, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.Item, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.TheArray, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.ArrayAccess, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.RemovedFirstStat, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.Other, exp.car as Flowable));
										exp=exp.cdr;
										return returnframe;
									}										
									else
									{
										return KStream.theEmptyStream;
									}
						 
		}
		
		/// <summary>
		/// Body 3 returns the seventh argument; the other six bindings are made but not read here.
		/// </summary>
		public Flowable LookupLastArgument(Environment env, Globals globals)
		{
				return env.lookupVariable( Symbols.Other);
		}
		
		/// <summary>
		/// Binds the first four arguments in order, then needs exactly one more, which must match
		/// the Seq pattern; fewer than five or more than five arguments give the empty stream.
		/// </summary>
		public Flowable MatchFourArguments(Compound exp, Environment env, Globals globals)
		{
				Frame returnframe=PairFrame.nil;
			
									if(exp!=Compound.nil)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.TypeFromArray, exp.car as Flowable));
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									if(exp!=Compound.nil)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.Item, exp.car as Flowable));
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									if(exp!=Compound.nil)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.TheArray, exp.car as Flowable));
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									if(exp!=Compound.nil)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.RemovedFirstStat, exp.car as Flowable));
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									if(exp!=Compound.nil && exp.cdr==Compound.nil)
									{
										// The four bindings are passed as the starting frame, so
										// the guard inside SchemeFormMatcher can read
										// TypeFromArray, Item, TheArray and RemovedFirstStat; each
										// resulting frame is then flatmapped through
										// SchMatcherInternalFunction with Symbols.Sch and the same
										// matcher.
										return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new SchMatcherFuncList(new SchemeFormMatcher(env), null), exp.car, returnframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SchemeFormMatcher(env), null), exp.car, env));
									}										
									else
									{
										return KStream.theEmptyStream;
									}
						 
		}
		
		/// <summary>
		/// Builds the rewrite by applying RestoreFirstStatRule to (TypeFromArray Item TheArray
		/// RemovedFirstStat (Caret (Sch (Seq PreCode... (For (ForControl (Assign CountValue Start)
		/// End IncrementOption...) (Seq RemovedFirstStat... Statement) NextStatement...)
		/// PostCode...)))). Values marked ... are joined with crossAppend, the rest are added with
		/// crossCons, so the matched loop comes back with a Seq of RemovedFirstStat and Statement
		/// as its body.
		/// </summary>
		public Flowable BuildExpansionResult(Environment env, Globals globals)
		{
				return env.lookupVariable( Symbols.RestoreFirstStatRule).apply(env.lookupVariable(Symbols.TypeFromArray).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(env.lookupVariable(Symbols.RemovedFirstStat).crossCons(env.lookupVariable(Symbols.CaretSymbol).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.SeqKeyword).apply(env.lookupVariable(Symbols.PreCode).crossAppend(env.lookupVariable(Symbols.ForKeyword).apply(env.lookupVariable(Symbols.ForControl).apply(env.lookupVariable(Symbols.AssignKeyword).apply(env.lookupVariable(Symbols.CountValue).crossCons(env.lookupVariable(Symbols.Start).crossCons(Compound.nil as Flowable)), null, globals).crossCons(env.lookupVariable(Symbols.End).crossCons(env.lookupVariable(Symbols.IncrementOption).crossAppend(Compound.nil as Flowable))), null, globals).crossCons(env.lookupVariable(Symbols.SeqKeyword).apply(env.lookupVariable(Symbols.RemovedFirstStat).crossAppend(env.lookupVariable(Symbols.Statement).crossCons(Compound.nil as Flowable)), null, globals).crossCons(env.lookupVariable(Symbols.NextStatement).crossAppend(Compound.nil as Flowable))), null, globals).crossCons(env.lookupVariable(Symbols.PostCode).crossAppend(Compound.nil as Flowable))), null, globals).crossCons(Compound.nil as Flowable)), null, globals).crossCons(Compound.nil as Flowable))))), null, globals);
								
									
						 
		}
		
		/// <summary>
		/// Positional binding for body 1: exactly 5 arguments, bound in the same order as the first
		/// four of MatchFourArguments plus Other.
		/// </summary>
		public Flowable BindFiveArguments(Compound exp, Environment env, Globals globals)
		{
				Frame returnframe=PairFrame.nil;
			
									if(exp.Length()==5)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.TypeFromArray, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.Item, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.TheArray, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.RemovedFirstStat, exp.car as Flowable));
										exp=exp.cdr;
										returnframe=returnframe.addBinding(new Binding(Symbols.Other, exp.car as Flowable));
										exp=exp.cdr;
										return returnframe;
									}										
									else
									{
										return KStream.theEmptyStream;
									}
						 
		}
		
		/// <summary>
		/// Body 1 returns the fifth argument.
		/// </summary>
		public Flowable LookupFinalArgument(Environment env, Globals globals)
		{
				return env.lookupVariable( Symbols.Other);
		}
		
		/// <summary>
		/// Body 0 pattern: the first argument binds RemovedFirstStat and exactly one argument must
		/// follow it; an empty list or three or more arguments fail.
		/// </summary>
		public Flowable BindHeadAndMatchRest(Compound exp, Environment env, Globals globals)
		{
				Frame returnframe=PairFrame.nil;
			
									if(exp!=Compound.nil)
									{
										returnframe=returnframe.addBinding(new Binding(Symbols.RemovedFirstStat, exp.car as Flowable));
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									if(exp!=Compound.nil && exp.cdr==Compound.nil)
									{
										return MatchWrappedExpression(exp.car, returnframe, env, globals);
									}										
									else
									{
										return KStream.theEmptyStream;
									}
						 
		}
		
		/// <summary>
		/// The remaining argument must be a Seq form; its elements after the functor go to
		/// MatchTail.
		/// </summary>
		public Flowable MatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqKeyword))!=null)
			{
				return MatchTail(((Compound)exp).cdr, cframe, env, globals);
			}else	
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Seq must start with an element equalp to the value already bound to
		/// RemovedFirstStat; for example, with RemovedFirstStat bound to s, (Seq s a b) passes and
		/// (Seq a s) fails.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
				if(exp!=Compound.nil && cframe.getBinding(Symbols.RemovedFirstStat).firstValue().equalp(exp.car))
									{
										exp=exp.cdr;
									}else	
									{
										
										return KStream.theEmptyStream;
									}
									return BindSegmentRest(exp, exp, cframe, env, globals);
						 
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
				// Everything after that first element, possibly nothing, becomes the Statements
				// segment; this always succeeds and returns the extended frame.
				return cframe=cframe.addBinding(new Binding( Symbols.Statements, new SegmentAtom(exp, Compound.nil)));
						 
		}
		
		/// <summary>
		/// Body 0 yields TRUE whenever its pattern matched.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
				return Globals.TRUE;
		}
		
		/// <summary>
		/// Resumes a flatmap from apply: arg is the matched frame and state[0] the Globals saved
		/// when the callback was built.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result=null;
			if(label==1)
			{
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before the body runs, so it is shared by every caller.
				InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
				result=BuildExpansionResult(InternalFunction.addjoinresult, state[0] as Globals);
			}
			else
			if(label==0)
			{
				InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
				result=ReturnTrue(InternalFunction.addjoinresult, state[0] as Globals);
			}
			return result;
		}
		
		/// <summary>
		/// Matcher used by body 2: matches a (Seq ...) whose elements contain a For loop, binding
		/// PreCode, ConvertedFor, CountValue, Start, End, IncrementOption, Statement, NextStatement
		/// and PostCode.
		/// </summary>
		[Serializable]
		public class SchemeFormMatcher:SchMatcherFunc
		{
			
			Environment env=null;
			public SchemeFormMatcher(Environment e)
			{
				env=e;
			}
			
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqKeyword))!=null)
				{
					return MatchArgumentsList(((Compound)exp).cdr, cframe, env, globals);
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The whole Seq body is the search range; the starting list is both the cursor and the
			/// segment start.
			/// </summary>
			public Flowable MatchArgumentsList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
						 
						return MatchSegmentTail(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Tries each position of the list as the place of the For element. PreCode is a
			/// segment from iseg up to the current cursor, and setEnd moves it as the loop
			/// advances. The first position that matches returns at once, interleaved with a
			/// promise (label 6) that resumes the search one element later from the saved frame, so
			/// later matches are produced lazily.
			/// </summary>
			public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
						Frame saveframe=cframe;
						Flowable pumaescape=null;
						// A fresh SegmentAtom is made on each call, so a returned match keeps its
						// own PreCode end while the resumed search grows a new segment.
						SegmentAtom segment=new SegmentAtom(iseg, exp);
							cframe=cframe.addBinding(new Binding( Symbols.PreCode, segment));
								while(exp!=Compound.nil)
								{					
									if((pumaescape=MatchEachPattern(exp, cframe, env, globals))!=KStream.theEmptyStream)
									{
										return pumaescape.interleave(new GenericPromise(this, 6, exp, iseg, saveframe, env, globals));
									}
									exp=exp.cdr;
									segment.setEnd(exp);
								}
						// Reached with exp at nil, where MatchEachPattern returns the empty
						// stream, so a Seq with no matching element yields no frames.
						return MatchEachPattern(exp, cframe, env, globals);
						 
			}
			
			/// <summary>
			/// Matches the element at the cursor as the For loop; every frame it gives then binds
			/// PostCode to the elements after it through label 5.
			/// </summary>
			public Flowable MatchEachPattern(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchSingleElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentWithBinding(Compound exp, Frame cframe, Environment env, Globals globals)
			{
						 
						return BindSegmentBinding(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// PostCode takes all elements after the For element, possibly none.
			/// </summary>
			public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe=cframe.addBinding(new Binding( Symbols.PostCode, new SegmentAtom(exp, Compound.nil)));
						 
			}
			
			/// <summary>
			/// Checks the For shape first; each frame it gives is passed to label 4, which binds
			/// ConvertedFor and runs the guard.
			/// </summary>
			public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
						Flowable returnresult=null;
									returnresult=CheckFunctorHead(exp, cframe, env, globals);
									return returnresult.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
			}
			
			public Flowable MatchAndCheckResult(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// ConvertedFor is bound to the whole For element before the guard reads it.
				return CheckMatchResult(BindMatchedSexp(exp, cframe, env, globals), env, globals);
			}
			
			/// <summary>
			/// Filters a match by its guard: an empty match or empty guard result gives empty, a
			/// single FALSE rejects the frame, any other single value keeps it, and a stream of
			/// several guard values keeps one copy of the frame for each non-FALSE value through
			/// label 3.
			/// </summary>
			public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
			{
						Flowable returnresult=null;
									if(matchresult==KStream.theEmptyStream)
									{
										return KStream.theEmptyStream;
									}	
									else
									{
										returnresult=EvaluateGuardCondition(env.adjoin(matchresult), globals);
										if(returnresult==KStream.theEmptyStream)
										{
											returnresult=KStream.theEmptyStream;
										}else	
										{
											if(returnresult.isSingletonStream())
											{
												if(returnresult!=Globals.FALSE)
												{
													return matchresult;
												}else	
												{
													returnresult=KStream.theEmptyStream;
												}
												
											}
											else
											{
												returnresult=returnresult.flatmap(new GenericInternalFunction(this,3,matchresult));
											}
										}
										return returnresult;
									}						 
			}
			
			/// <summary>
			/// Passes only if WithThisFirstStatRule, applied to (RemovedFirstStat Statement), gives
			/// FALSE as its head, and then only if EqualP holds between MUtils.the_sexecuting of
			/// ForeachInfo on ConvertedFor and Segment applied to (TypeFromArray Item TheArray). If
			/// the rule gives anything else, b10 becomes FALSE and so does the guard.
			/// </summary>
			public Flowable EvaluateGuardCondition(Environment env, Globals globals)
			{
									Flowable b10= env.lookupVariable(Symbols.WithThisFirstStatRule).apply(env.lookupVariable(Symbols.RemovedFirstStat).crossCons(env.lookupVariable(Symbols.Statement).crossCons(Compound.nil as Flowable)), null, globals).getHead()!=Globals.FALSE ? 
											Globals.FALSE : 
											(Flowable)Globals.TRUE; 
									return b10.getHead()==Globals.FALSE ? 
											Globals.FALSE  : 
										env.lookupVariable(Symbols.EqualP).apply(MUtils.the_sexecuting(Symbols.ForeachInfo, env.lookupVariable(Symbols.ConvertedFor)).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.TypeFromArray).crossCons(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.TheArray).crossCons(Compound.nil as Flowable))), null, globals).crossCons(Compound.nil as Flowable)), null, globals);
									
			}
			
			public Flowable BindMatchedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
							cframe=cframe.addBinding(new Binding( Symbols.ConvertedFor, exp as Flowable));		
				return cframe;
			}
			
			/// <summary>
			/// The element must be a For form; its arguments after the functor are matched next.
			/// </summary>
			public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ForKeyword))!=null)
				{
					return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first For argument must be a ForControl form; every frame from it continues
			/// through label 2 with the remaining arguments.
			/// </summary>
			public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return CheckSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// After ForControl, the next For argument binds Statement and the rest becomes the
			/// NextStatement segment; a For with only a ForControl fails.
			/// </summary>
			public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					cframe=cframe.addBinding(new Binding( Symbols.Statement, exp.car as Flowable));
					exp=exp.cdr;
				}else	
				{
					
					return KStream.theEmptyStream;
				}
					return BindRemainingSegment(exp, exp, cframe, env, globals);
						 
			}
			
			public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe=cframe.addBinding(new Binding( Symbols.NextStatement, new SegmentAtom(exp, Compound.nil)));
						 
			}
			
			/// <summary>
			/// Requires the ForControl functor and passes its arguments to MatchRestOfList.
			/// </summary>
			public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ForControl))!=null)
				{
					return MatchRestOfList(((Compound)exp).cdr, cframe, env, globals);
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first ForControl argument must be an Assign form; every frame continues through
			/// label 1 to bind End and the increment part.
			/// </summary>
			public Flowable MatchRestOfList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					return MatchFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds End to the argument after the Assign; a ForControl holding only the Assign
			/// fails.
			/// </summary>
			public Flowable BindHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp!=Compound.nil)
				{
					cframe=cframe.addBinding(new Binding( Symbols.End, exp.car as Flowable));
					exp=exp.cdr;
				}else	
				{
					
					return KStream.theEmptyStream;
				}
					return MatchSegmentPattern(exp, exp, cframe, env, globals);
						 
			}
			
			/// <summary>
			/// Binds IncrementOption to the remaining ForControl arguments, all of which must be of
			/// type IncrementOneStatement. For example, with two such arguments the segment covers
			/// both and the frame is returned; if the first has another type, AtEndOfList sees a
			/// non-nil list and fails. An empty remainder matches with an empty segment.
			/// </summary>
			public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
						Flowable preresult=null;
						Frame saveframe=cframe;
						SegmentAtom segment=new SegmentAtom(iseg, exp);
							cframe=cframe.addBinding(new Binding( Symbols.IncrementOption, segment));
								while(exp!=Compound.nil)
								{					
									if((preresult=CheckType(exp.car, saveframe, env, globals))!=KStream.theEmptyStream)
									{
										exp=exp.cdr;
										if(preresult.isSingletonStream())
										{
											// A single type-check result becomes the frame used
											// for the next element, while cframe, which holds the
											// IncrementOption binding, is the one returned at the
											// end.
											saveframe=preresult.getHead() as Frame;
										}
										else
										{
											// A multi-frame result restarts the scan through label
											// 0 at the next element, with a new segment from the
											// same start bound in each frame.
											return preresult.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
										}
									}else	
									{
										
										return AtEndOfList(exp, cframe, env, globals);
									}
									segment.setEnd(exp);
								}
						return AtEndOfList(exp, cframe, env, globals);
						 
			}
			
			/// <summary>
			/// Type test only: returns the frame unchanged or the empty stream, and adds no
			/// binding.
			/// </summary>
			public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(!AMHelper.isType(Symbols.IncrementOneStatement, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				 return cframe;
			}
			
			/// <summary>
			/// Succeeds only if the scan consumed every element.
			/// </summary>
			public Flowable AtEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp==Compound.nil)
				{
					return cframe;
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignKeyword))!=null)
				{
					return BindPairOfArguments(((Compound)exp).cdr, cframe, env, globals);
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The Assign must have exactly two arguments: CountValue, then Start. For example,
			/// (Assign i 1) binds i and 1, and (Assign i) fails.
			/// </summary>
			public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp.Length()==2)
				{
					cframe=cframe.addBinding(new Binding( Symbols.CountValue, exp.car as Flowable));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding( Symbols.Start, exp.car as Flowable));
					exp=exp.cdr;
					return cframe;
				}else	
				{
					
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Resumes the lazy steps of this matcher: arg is the frame produced by the previous
			/// step, and state holds the values saved when that step's callback was built.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result=null;
				if(label==6)
				{
					// Label 6 restarts the search one element past the position that already
					// matched, from the frame saved before PreCode was bound.
					result=MatchSegmentTail((state[0] as Compound).cdr, state[1] as Compound, state[2] as Frame, state[3] as Environment, state[4] as Globals);
				}
				else
				if(label==5)
				{
					result=MatchSegmentWithBinding(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
				}
				else
				if(label==4)
				{
					result=MatchAndCheckResult(state[0] as Sexp, arg as Frame, state[1] as Environment, state[2] as Globals);
				}
				else
				if(label==3)
				{
					// Label 3 is one guard value: any non-FALSE value keeps the saved frame, FALSE
					// drops it.
					if(arg!=Globals.FALSE)
					{
						result=state[0] as Flowable;
					}	
					else
					{
						return KStream.theEmptyStream;
					}	
				}
				else
				if(label==2)
				{
					result=BindFirstElement(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
				}
				else
				if(label==1)
				{
					result=BindHeadElement(state[0] as Compound, arg as Frame, state[1] as Environment, state[2] as Globals);
				}
				else
				if(label==0)
				{
					result=MatchSegmentPattern(state[0] as Compound, state[1] as Compound, arg as Frame, state[2] as Environment, state[3] as Globals);
				}
				return result;
			}
			
			/// <summary>
			/// Entry point used by MatchSchArgs in apply's body 2.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
		}
	}
}
