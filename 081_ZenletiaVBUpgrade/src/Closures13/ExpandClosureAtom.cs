/*
 * Two closure atom types, ExpandClosureAtom and ReduceClosureAtom, each run one of four fixed
 * bodies, chosen by closureid, on an argument list. apply passes the list to a Bind method. That
 * method accepts exactly one argument and binds it under ClosureSymbols.z1238677 in a fresh frame,
 * or returns KStream.theEmptyStream for any other length. On success the frame is adjoined to the
 * captured env, and the matching Invoke method looks up ClosureSymbols.m238708 there and applies
 * it to a one-element list cached in a static ClosureCache field. When binding fails, apply falls
 * back on its exp argument: ClosureSymbols.z1238699 yields the empty stream, any other SymbolAtom
 * is returned as is, and anything else throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;


namespace Zenletia.VBUpgrade.Closures13
{ 
	/// <summary>
	/// Holds closureid plus the environment handed to the base constructor; the env used inside
	/// apply is that captured environment, not a parameter.
	/// </summary>
	[Serializable()]
	 public  class ExpandClosureAtom : ClosureAtom 
	{
		
		
		 /// <summary>
		 /// Builds the parameter frame for body 3. For args (x) it returns PairFrame.nil extended
		 /// with z1238677 bound to x; for nil or (x y) it returns KStream.theEmptyStream, which
		 /// apply treats as a failed match.
		 /// </summary>
		 public Flowable BindArgumentFrame3( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 // Reads as exp is not nil and exp.cdr is nil, that is exactly one element; the
				 // nil test comes first, so exp.cdr is never read on the empty list.
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  // The result of addBinding is assigned back, so the value returned is the
					  // extended frame; the explicit cast throws InvalidCastException if the
					  // element is not a Flowable.
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					// The frame travels through the Flowable return type so one value can carry
					// either a frame or the empty-stream marker.
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Runs body 3: looks up ClosureSymbols.m238708 in env, which apply has already extended
		 /// with the bound argument, and applies it with a null exp to a one-element list holding
		 /// ClosureCache.z1239667.
		 /// </summary>
		 public Flowable InvokeCachedArgs3( Environment  env, Globals globals)
			{
				
				
				// The list is built on the first call and kept in the static ClosureCache.m239668,
				// so every later call, from any instance, passes that same Compound object.
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239668 == null ? ( ClosureCache.m239668 = new Compound(  ClosureCache.z1239667, Compound.nil)) : ClosureCache.m239668), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element check and binding as BindArgumentFrame3, used for body 2.
		 /// </summary>
		 public Flowable BindArgumentFrame2( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 2: same lookup as InvokeCachedArgs3, but the list is ClosureCache.z1239659 cached
		 /// in ClosureCache.m239660.
		 /// </summary>
		 public Flowable InvokeCachedArgs2( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239660 == null ? ( ClosureCache.m239660 = new Compound(  ClosureCache.z1239659, Compound.nil)) : ClosureCache.m239660), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element check and binding as BindArgumentFrame3, used for body 1.
		 /// </summary>
		 public Flowable BindArgumentFrame1( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 1: applies the looked-up value to ClosureCache.z1239653, cached as a list in
		 /// ClosureCache.m239654.
		 /// </summary>
		 public Flowable InvokeCachedArgs1( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239654 == null ? ( ClosureCache.m239654 = new Compound(  ClosureCache.z1239653, Compound.nil)) : ClosureCache.m239654), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element check and binding as BindArgumentFrame3, used for body 0.
		 /// </summary>
		 public Flowable BindArgumentFrame0( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 0: applies the looked-up value to ClosureCache.z1239647, cached as a list in
		 /// ClosureCache.m239648.
		 /// </summary>
		 public Flowable InvokeCachedArgs0( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239648 == null ? ( ClosureCache.m239648 = new Compound(  ClosureCache.z1239647, Compound.nil)) : ClosureCache.m239648), null, globals);
			}
		
		
		 /// <summary>
		 /// Selects which Bind and Invoke pair apply uses; only 0 to 3 have a case. Being public,
		 /// it can be reassigned after construction, which changes dispatch for later calls.
		 /// </summary>
		 public  int closureid = 0;
		
		
		 /// <summary>
		 /// globals is not kept by the constructor, which is why getcopy can pass null for it.
		 /// </summary>
		 public ExpandClosureAtom( int cid,  Environment  env, Globals globals) 
			: base( env) 
			{
				
				
				closureid = cid;
			}
		
		
		 /// <summary>
		 /// Binding and invocation work on args; exp is consulted only when binding fails. Example
		 /// with closureid 0: args (a) binds z1238677 to a and returns what InvokeCachedArgs0
		 /// returns; args nil with exp a SymbolAtom s returns s.
		 /// </summary>
		 public override Flowable apply( Compound  args,  Flowable  exp, Globals globals) 
			{
				
				
				Flowable result = null;
				
				
				// Stays null when closureid is outside 0 to 3, since no case assigns it.
				Flowable uncurriedParameterEnvFrame = null;
				
				
				 switch(closureid)
				{
					
					
					
					 case  3:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindArgumentFrame3( args, env, globals);
							
							
							 // Invoke runs only on a one-element argument list; otherwise result
							 // stays null here and the fallback after the switch decides it.
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								// The new scope is env adjoined with the head of the returned
								// frame; the as cast gives null rather than throwing if that head
								// is not a Frame.
								result
								 = InvokeCachedArgs3(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  2:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindArgumentFrame2( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeCachedArgs2(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  1:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindArgumentFrame1( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeCachedArgs1(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  0:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindArgumentFrame0( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeCachedArgs0(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
				}
				
				
				
				 // Tests the bind marker, not result, so a successful bind skips this fallback
				 // even if the invoked body itself returned the empty stream.
				 if (!((uncurriedParameterEnvFrame != KStream.theEmptyStream)))
				{
					
					
					 // The symbol z1238699 maps to the empty stream, checked before the general
					 // SymbolAtom case so it is not returned as itself.
					 if (!((exp != ClosureSymbols.z1238699)))
					{
						
						
						result = KStream.theEmptyStream;
						
						
					  }
					else if (exp is SymbolAtom)
					{
						
						
						// Any other symbol is its own result.
						result = exp;
					}
					else
					{
						
						
						// Any exp that is neither z1238699 nor a SymbolAtom ends evaluation with
						// OutOfTheLanguageException carrying exp.
						throw new OutOfTheLanguageException( ( exp as Flowable));
					}
					
					
				  }
				
				
				return result;
			}
		
		
		 /// <summary>
		 /// Makes a closure with the same body number bound to the given environment; the receiver
		 /// is left unchanged.
		 /// </summary>
		 public override ClosureAtom getcopy( Environment  env) 
			{
				
				
				return new ExpandClosureAtom( closureid, env, null);
			}
		
	}
	
	
	/// <summary>
	/// Same shape as ExpandClosureAtom, with BindHeadFrameN and InvokeHeadArgsN in the roles of
	/// BindArgumentFrameN and InvokeCachedArgsN. Only the ClosureCache lists differ: z1239621 to
	/// z1239641, wrapped in m239622 to m239642.
	/// </summary>
	[Serializable()]
	 public  class ReduceClosureAtom : ClosureAtom 
	{
		
		
		 /// <summary>
		 /// One-element check and z1238677 binding as in BindArgumentFrame3, for body 3 of this
		 /// class.
		 /// </summary>
		 public Flowable BindHeadFrame3( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Applies the value of ClosureSymbols.m238708 in env to ClosureCache.z1239641, cached as
		 /// a list in ClosureCache.m239642.
		 /// </summary>
		 public Flowable InvokeHeadArgs3( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239642 == null ? ( ClosureCache.m239642 = new Compound(  ClosureCache.z1239641, Compound.nil)) : ClosureCache.m239642), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element binding, for body 2.
		 /// </summary>
		 public Flowable BindHeadFrame2( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 2: list of ClosureCache.z1239633 cached in ClosureCache.m239634.
		 /// </summary>
		 public Flowable InvokeHeadArgs2( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239634 == null ? ( ClosureCache.m239634 = new Compound(  ClosureCache.z1239633, Compound.nil)) : ClosureCache.m239634), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element binding, for body 1.
		 /// </summary>
		 public Flowable BindHeadFrame1( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 1: list of ClosureCache.z1239627 cached in ClosureCache.m239628.
		 /// </summary>
		 public Flowable InvokeHeadArgs1( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239628 == null ? ( ClosureCache.m239628 = new Compound(  ClosureCache.z1239627, Compound.nil)) : ClosureCache.m239628), null, globals);
			}
		
		
		 /// <summary>
		 /// Same one-element binding, for body 0.
		 /// </summary>
		 public Flowable BindHeadFrame0( Compound exp, Environment  env, Globals globals) 
			{
				
				
				Frame uncurriedParametersEnvFrame 
				    = PairFrame.nil;
				
				
				
				 if (!((exp == Compound.nil)   || (!(exp.cdr == Compound.nil))))
				{
					
					
					  uncurriedParametersEnvFrame
					   = uncurriedParametersEnvFrame.addBinding( new Binding
						( ClosureSymbols.z1238677, (Flowable)exp.car)) ;
					
					
					return uncurriedParametersEnvFrame;
					
					
				  }
				else
				{
					
					
					return KStream.theEmptyStream;
				}
				
				
			}
		
		
		 /// <summary>
		 /// Body 0: list of ClosureCache.z1239621 cached in ClosureCache.m239622.
		 /// </summary>
		 public Flowable InvokeHeadArgs0( Environment  env, Globals globals)
			{
				
				
				return  ( env.lookupVariable( ClosureSymbols.m238708) as Flowable)
				    
				    .apply( ( ClosureCache.m239622 == null ? ( ClosureCache.m239622 = new Compound(  ClosureCache.z1239621, Compound.nil)) : ClosureCache.m239622), null, globals);
			}
		
		
		 /// <summary>
		 /// Body selector, 0 to 3, public and reassignable as in ExpandClosureAtom.
		 /// </summary>
		 public  int closureid = 0;
		
		
		 public ReduceClosureAtom( int cid,  Environment  env, Globals globals) 
			: base( env) 
			{
				
				
				closureid = cid;
			}
		
		
		 /// <summary>
		 /// Same dispatch and fallback as ExpandClosureAtom.apply; only the Invoke helpers, and so
		 /// the cached argument lists, differ.
		 /// </summary>
		 public override Flowable apply( Compound  args,  Flowable  exp, Globals globals) 
			{
				
				
				Flowable result = null;
				
				
				Flowable uncurriedParameterEnvFrame = null;
				
				
				 // Any other closureid runs no helper and leaves uncurriedParameterEnvFrame null.
				 switch(closureid)
				{
					
					
					
					 case  3:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindHeadFrame3( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeHeadArgs3(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  2:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindHeadFrame2( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeHeadArgs2(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  1:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindHeadFrame1( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeHeadArgs1(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
					 case  0:
						{
							
							
							
							uncurriedParameterEnvFrame
							 = BindHeadFrame0( args, env, globals);
							
							
							 if (!((uncurriedParameterEnvFrame == KStream.theEmptyStream)))
							{
								
								
								
								result
								 = InvokeHeadArgs0(
								    env.adjoin( uncurriedParameterEnvFrame.getHead() as Frame), 
								    globals);
							}
							
							
							 break;
							
							
						}
					
					
				}
				
				
				
				 // As in ExpandClosureAtom, checks the bind marker rather than result.
				 if (!((uncurriedParameterEnvFrame != KStream.theEmptyStream)))
				{
					
					
					 if (!((exp != ClosureSymbols.z1238699)))
					{
						
						
						result = KStream.theEmptyStream;
						
						
					  }
					else if (exp is SymbolAtom)
					{
						
						
						result = exp;
					}
					else
					{
						
						
						// Any exp other than z1238699 that is not a symbol is rejected here.
						throw new OutOfTheLanguageException( ( exp as Flowable));
					}
					
					
				  }
				
				
				return result;
			}
		
		
		 /// <summary>
		 /// Copies the body number into a new ReduceClosureAtom over env, with null globals since
		 /// the constructor does not keep it.
		 /// </summary>
		 public override ClosureAtom getcopy( Environment  env) 
			{
				
				
				return new ReduceClosureAtom( closureid, env, null);
			}
		
	}
	
}
