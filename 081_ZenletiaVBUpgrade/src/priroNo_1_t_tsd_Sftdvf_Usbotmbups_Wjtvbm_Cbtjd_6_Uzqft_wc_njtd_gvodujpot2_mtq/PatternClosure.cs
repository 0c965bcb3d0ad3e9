/*
 * Implements four rule closures, picked by closureid, that match their argument list against small
 * patterns and then run a body in the environment extended by the first matching frame. Matchers
 * build Frame bindings and return either a frame or KStream.theEmptyStream. Matchers with many
 * solutions return lazy streams whose later solutions come from GenericPromise and
 * GenericInternalFunction objects. Those objects call back into call with a label and a saved
 * state array. The nested FunctorMatcher acts as a search predicate inside rule 2 and reads the
 * Name binding of the frame it is given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	[Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which of the four rule bodies apply runs (0 to 3); getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid=0; 	
		
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			  closureid = cid; 
		}
		
		
		
		
		/// <summary>
		/// Resumption hub for the lazy streams built below. Each label unpacks state in the exact
		/// order of the object[] built where it was created: labels 4 and 1 come from apply and
		/// carry only globals, labels 3 and 0 from the flatmaps in MatchTail and MatchTailOfPair,
		/// and label 2 from the promise in MatchSegmentSequence. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			
			Flowable r = null;
			switch(label)
			{ 
				case 4:  
					 
					
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult, so every closure shares that field and each
					// call overwrites it.
					InternalFunction.addjoinresult = this.env.adjoin( (Frame)arg.getHead()) ;
					r = this.LookupResult(InternalFunction.addjoinresult, (Globals)state[0]); 
					
					break;
				case 3:  
					 
					
					r = this.MatchSingleWithBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); 
					
					break;
				case 2:  
					 
					
					// Restarts the segment scan one element past the previous solution, using the
					// frame saved before S1 was added.
					r = this.MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); 
					
					break;
				case 1:  
					 
					
					InternalFunction.addjoinresult = this.env.adjoin( (Frame)arg.getHead()) ;
					r = this.CollectSolutions(InternalFunction.addjoinresult, (Globals)state[0]); 
					
					break;
				case 0:  
					 
					
					r = this.MatchSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); 
					
					break;
			}
						
			return r; 
		}
		
		/// <summary>
		/// Rule 3 matcher: succeeds only for exactly one argument, binding Body to it in a fresh
		/// frame that is returned directly. Zero arguments, or two or more, give the empty stream.
		/// </summary>
		public Flowable MatchOneArgument(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil ; 
			
			 if(!(exp==Compound.nil) && exp.cdr==Compound.nil) 
			 {
			 
				cframe = cframe.addBinding(new Binding(LispSymbols.Body, (Flowable)exp.car )) ; 
				
				 return cframe; 
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		public Flowable LookupFirstVariable(Environment env, Globals globals)
		{
			 return env.lookupVariable(LispSymbols.Body) ; 
		}
		
		
		/// <summary>
		/// Rule 2 matcher: the first argument must be a SegmentAtom. Each split of its elements is
		/// checked against the remaining arguments by label 3, and frames that fail the check drop
		/// out of the stream.
		/// </summary>
		public Flowable MatchTail(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil ; 
			
			 if(!(exp==Compound.nil)) 
			 {
			 
				
				 return this.MatchSegmentSexp(exp.car,cframe,env,globals).flatmap( new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }) ); 
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		/// <summary>
		/// Keeps the frame only when exactly one argument remains and the FunctorMatcher search
		/// over it yields the empty stream. The search runs with this frame, so the current Name is
		/// visible to it. On success, Body is bound to that argument.
		/// </summary>
		public Flowable MatchSingleWithBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 
			 bool condition = (exp==Compound.nil) || !(exp.cdr==Compound.nil) ; 
			 
			 if(!condition) 
			 {
			 
				
				 // condition is reused: true here means the search produced the empty stream.
				 condition = new MatchSchArgs().apply(
						new SchMatcherFuncList(new FunctorMatcher( env ),null),
						exp.car,cframe,env,globals)
					 .flatmap( new SchMatcherInternalFunction( LispSymbols.Sch,
						new SchMatcherFuncList(new FunctorMatcher( env ),null),
						exp.car,env )          ) == KStream.theEmptyStream; 
					
				
				
				  if(!condition) 
				  {
				  
				 
					  return KStream.theEmptyStream;
				  
				  }
				  cframe = cframe.addBinding(new Binding(LispSymbols.Body, (Flowable)exp.car )) ;  
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			 return cframe;
		}
		
		
		public Flowable MatchSegmentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			 if((exp is SegmentAtom)) 
			 {
			 
				 return this.MatchSegments(((SegmentAtom)exp).segmentValue(),cframe,env,globals); 
				 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			 
			
			
		}
		
		
		
			public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				 return this.MatchSegmentSequence(exp,exp,cframe,env,globals) ; 
			}

			
		
		
			/// <summary>
			/// Enumerates every split of the segment into S1, Name, S2. For (a b c), the first
			/// solution is S1=(), Name=a, S2=(b c). The promise then resumes at (b c), giving
			/// S1=(a), Name=b, S2=(c), and next S1=(a b), Name=c, S2=(). Resuming at the empty list
			/// matches nothing and ends the stream.
			/// </summary>
			public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
					// Holds the frame without S1 so that a resumption adds a fresh S1 rather than
					// stacking a second binding.
					Frame cwframe = cframe ; 
					Flowable r = null; 
					SegmentAtom aseg = new SegmentAtom(iseg,exp);  
					
					 cframe = cframe.addBinding(new Binding(LispSymbols.S1, (Flowable)aseg )) ; 
					
					 while(!(exp==Compound.nil))
					 {
						
						 if(!((r=this.MatchHeadThenRest(exp,cframe,env,globals))==KStream.theEmptyStream))
						 {	
							
							 // Returns the first solution at once; the promise supplies the later
							 // ones.
							 return r.interleave( new GenericPromise(this, 2, new object[] { exp, iseg, cwframe, env, globals }) ); 
							
					 	}else
						{
							
							exp = exp.cdr ;  
							// aseg is already bound in cframe, so moving its end here widens S1
							// before the next attempt.
							aseg.setEnd(exp) ; 
						}
					 }
					
				 return this.MatchHeadThenRest(exp,cframe,env,globals) ; 
			}
		
		
			/// <summary>
			/// Binds Name to the head element and passes the tail on as S2. An empty list fails.
			/// </summary>
			public Flowable MatchHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				
				 if(!(exp==Compound.nil)  ) 
				 {
				 
					cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable)exp.car )) ; 
					
					exp = exp.cdr; 
				
				 }else
				 {
					 return KStream.theEmptyStream; 
					 
				 }
				 return this.BindRemainingSegment(exp,exp,cframe,env,globals) ; 
			}
		
		
			public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				 return cframe = cframe.addBinding(new Binding(LispSymbols.S2, (Flowable) new SegmentAtom(exp,(Compound)Compound.nil))) ; 
			}
		
		
		public Flowable LookupResult(Environment env, Globals globals)
		{
			 return env.lookupVariable(LispSymbols.Name) ; 
		}
		
		
		/// <summary>
		/// Rule 1 matcher: the first argument must be a non-empty SegmentAtom, and exactly one
		/// further argument must follow; label 0 binds that argument as Body.
		/// </summary>
		public Flowable MatchTailOfPair(Compound exp, Environment env, Globals globals)
		{
			 Frame cframe = PairFrame.nil ; 
			
			 if(!(exp==Compound.nil)) 
			 {
			 
				
				 return this.MatchSegmentAtom(exp.car,cframe,env,globals).flatmap( new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }) ); 
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 
			 if(!(exp==Compound.nil) && exp.cdr==Compound.nil) 
			 {
			 
				cframe = cframe.addBinding(new Binding(LispSymbols.Body, (Flowable)exp.car )) ; 
				
				 return cframe; 
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		
		
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			 if((exp is SegmentAtom)) 
			 {
			 
				 return this.MatchHeadAndRest(((SegmentAtom)exp).segmentValue(),cframe,env,globals); 
				 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		
		
			/// <summary>
			/// Takes only the first element (Name1), with RestNames as the rest, so there is at
			/// most one solution.
			/// </summary>
			public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				 if(!(exp==Compound.nil)  ) 
				 {
				 
					cframe = cframe.addBinding(new Binding(LispSymbols.Name1, (Flowable)exp.car )) ; 
					
					exp = exp.cdr; 
				
				 }else
				 {
					 return KStream.theEmptyStream; 
					 
				 }
				 return this.BindRestSegment(exp,exp,cframe,env,globals) ; 
			}
		
		
			public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				 return cframe = cframe.addBinding(new Binding(LispSymbols.RestNames, (Flowable) new SegmentAtom(exp,(Compound)Compound.nil))) ; 
			}
		
		
		/// <summary>
		/// Rule 1 body: defines NewName as GenerateNewName applied to the list (Name1) and forces
		/// it. It then calls NotifyDeclaredVar from SymbolTableData with (NewName, VoidAtom()) and
		/// forces that too. The define must be forced first, because the notify call looks up
		/// NewName.
		/// </summary>
		public Flowable CollectSolutions(Environment env, Globals globals)
		{
			 ((Sexp)env.defineVariable(LispSymbols.NewName, env.lookupVariable(LispSymbols.GenerateNewName)
				.apply(env.lookupVariable(LispSymbols.Name1).crossCons( (Flowable)Compound.nil),null,globals)))
				.forceAllSolutions(); 
			 
			 
			 MUtils.the_sexecuting(LispSymbols.NotifyDeclaredVar, env.lookupVariable(LispSymbols.SymbolTableData))
				.apply(env.lookupVariable(LispSymbols.NewName).crossCons(
						env.lookupVariable(LispSymbols.VoidAtom).apply((Compound)Compound.nil,null,globals)
						 .crossCons((Flowable) Compound.nil )),null,globals)
				.forceAllSolutions() ;
			  
				
			 
			 
			 return (Flowable)env.lookupVariable(LispSymbols.NewName);
		}
		
		
		/// <summary>
		/// Rule 0 matcher: exactly one argument, bound as SuggestedName.
		/// </summary>
		public Flowable MatchSingleOrEmpty(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil ; 
			
			 if(!(exp==Compound.nil) && exp.cdr==Compound.nil) 
			 {
			 
				cframe = cframe.addBinding(new Binding(LispSymbols.SuggestedName, (Flowable)exp.car )) ; 
				
				 return cframe; 
			 
			 }else
			 {
				 return KStream.theEmptyStream; 
				 
			 }
			
			
		}
		
		
		/// <summary>
		/// Rule 0 body: rewrites SuggestedName in place through ChangeDotsToUnderscores, then
		/// defines NewName through ValidateRenamedId from RenamingTable. It notifies the symbol
		/// table as CollectSolutions does and returns NewName. setVariable runs first so that the
		/// validator receives the rewritten name.
		/// </summary>
		public Flowable CollectAndSetSolutions(Environment env, Globals globals)
		{
			 env.setVariable(LispSymbols.SuggestedName, env.lookupVariable(LispSymbols.ChangeDotsToUnderscores)
				.apply(env.lookupVariable(LispSymbols.SuggestedName).crossCons( (Flowable)Compound.nil),null,globals))
				.forceAllSolutions(); 
			 ((Sexp)env.defineVariable(LispSymbols.NewName, MUtils.the_sexecuting(LispSymbols.ValidateRenamedId, env.lookupVariable(LispSymbols.RenamingTable))
				.apply(env.lookupVariable(LispSymbols.SuggestedName).crossCons( (Flowable)Compound.nil),null,globals)))
				.forceAllSolutions(); 
			 
			 
			 MUtils.the_sexecuting(LispSymbols.NotifyDeclaredVar, env.lookupVariable(LispSymbols.SymbolTableData))
				.apply(env.lookupVariable(LispSymbols.NewName).crossCons(
						env.lookupVariable(LispSymbols.VoidAtom).apply((Compound)Compound.nil,null,globals)
						 .crossCons((Flowable) Compound.nil )),null,globals)
				.forceAllSolutions() ;
			  
				
			 
			 
			 return (Flowable)env.lookupVariable(LispSymbols.NewName);
			 
		}
		

		/// <summary>
		/// Without Callxoperator, only the head frame of the match is used; with it, rules 2 and 1
		/// map their body over every frame through labels 4 and 1. If nothing matches, a plain call
		/// yields the empty stream. A Callxoperator call with no match returns exp if it is a
		/// SymbolAtom and otherwise throws OutOfTheLanguageException. An unknown closureid leaves
		/// condition null, so res (null) is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable res = null; 
			Flowable condition = null; 
			
			switch(closureid)
			{ 
				case 3: 
					condition = this.MatchOneArgument(args,env,globals); 
				 
					if(!(condition==KStream.theEmptyStream))
					{
					
						res = this.LookupFirstVariable(env.adjoin((Frame) condition.getHead()),globals); 
					
					} 
					
					break; 
				case 2: 
					condition = this.MatchTail(args,env,globals); 
				 
					if(!(condition==KStream.theEmptyStream))
					{
						
						if(!(exp==LispSymbols.Callxoperator)) 
						{
						
							res = this.LookupResult(env.adjoin((Frame) condition.getHead()),globals); 
						
						}else
						{
							
							 res = condition.flatmap( new GenericInternalFunction(this, 4, new object[] { globals }) ); 
							
						}
					} 
					
					break; 
				case 1: 
					condition = this.MatchTailOfPair(args,env,globals); 
				 
					if(!(condition==KStream.theEmptyStream))
					{
						
						if(!(exp==LispSymbols.Callxoperator)) 
						{
						
							res = this.CollectSolutions(env.adjoin((Frame) condition.getHead()),globals); 
						
						}else
						{
							
							 res = condition.flatmap( new GenericInternalFunction(this, 1, new object[] { globals }) ); 
							
						}
					} 
					
					break; 
				case 0: 
					condition = this.MatchSingleOrEmpty(args,env,globals); 
				 
					if(!(condition==KStream.theEmptyStream))
					{
					
						res = this.CollectAndSetSolutions(env.adjoin((Frame) condition.getHead()),globals); 
					
					} 
					
					break; 
			}
			
			
			if(condition == KStream.theEmptyStream)
			{
				
				
				if(!(exp==LispSymbols.Callxoperator))
				{
					return KStream.theEmptyStream; 
				}else
				{
					if(exp is SymbolAtom) 
					{
					
						return exp; 
					}
					else throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		
		
		/// <summary>
		/// Rebinds the same rule to another environment; null globals is enough since the
		/// constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			 return new PatternClosure(this.closureid,env,null); 
		}
		
		/// <summary>
		/// Search predicate for MatchSingleWithBinding. It matches a form that WfeHelper accepts as
		/// a DefKeyword functor expression and whose remaining elements hold a value equalp to the
		/// frame's Name. For each such occurrence it binds Def1 to the elements before it and Def2
		/// to those after.
		/// </summary>
		[Serializable]
		public class FunctorMatcher : SchMatcherFunc       
		{			
			
			private Environment env = null ; 
			 
			public FunctorMatcher( Environment e)
			{	
				env = e ; 
				
				
				
			}
			
			
			
			
			
			/// <summary>
			/// Label 0 resumes MatchSegmentRest one element past the previous occurrence, with the
			/// frame saved before Def1 was added.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				
				
				Flowable r = null;
				switch(label)
				{ 
					case 0:  
						 
						
						r = this.MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); 
						
						break;
				}
							
				return r; 
			}
			
			public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				 // exp is replaced by the helper's result; null means the form was not accepted.
				 if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)LispSymbols.DefKeyword))!=null)
				{  
				
					return this.MatchCdr(((Compound)exp).cdr,cframe,env,globals) ; 
				
				}else
				{
					return KStream.theEmptyStream; 
				}
			}
			
			
				public Flowable MatchCdr(Compound exp, Frame cframe, Environment env, Globals globals)
				{
					 return this.MatchSegmentRest(exp,exp,cframe,env,globals) ; 
				}

				
			
			
				/// <summary>
				/// For the cdr (x y z) with Name y: x fails, so exp moves to (y z) and the shared
				/// aseg makes Def1=(x). y then matches, giving Def2=(z). The resumption from (z)
				/// finds no further y and ends.
				/// </summary>
				public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
						Frame cwframe = cframe ; 
						Flowable r = null; 
						SegmentAtom aseg = new SegmentAtom(iseg,exp);  
						
						 cframe = cframe.addBinding(new Binding(LispSymbols.Def1, (Flowable)aseg )) ; 
						
						 while(!(exp==Compound.nil))
						 {
							
							 if(!((r=this.MatchLeadingValue(exp,cframe,env,globals))==KStream.theEmptyStream))
							 {	
								
								 return r.interleave( new GenericPromise(this, 0, new object[] { exp, iseg, cwframe, env, globals }) ); 
								
								}else
								{
								
								exp = exp.cdr ;  
								aseg.setEnd(exp) ; 
							}
						 }
						
					 return this.MatchLeadingValue(exp,cframe,env,globals) ; 
				}
			
			
				public Flowable MatchLeadingValue(Compound exp, Frame cframe, Environment env, Globals globals)
				{
					
					 // Name must already be bound in cframe, as it is in the frames that
					 // MatchSingleWithBinding passes in; its first value is compared with equalp.
					 if(!(exp==Compound.nil)  && cframe.getBinding(LispSymbols.Name).firstValue().equalp( exp.car)) 
					 {
					 
						
						
						exp = exp.cdr; 
					
					 }else
					 {
						 return KStream.theEmptyStream; 
						 
					 }
					 return this.BindMatchedSegment(exp,exp,cframe,env,globals) ; 
				}
			
			
				public Flowable BindMatchedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					 return cframe = cframe.addBinding(new Binding(LispSymbols.Def2, (Flowable) new SegmentAtom(exp,(Compound)Compound.nil))) ; 
				}
			
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				 return this.CheckFunctor(exp, cframe, env, globals); 
			}
			
		}
		

		
	}
	
}
