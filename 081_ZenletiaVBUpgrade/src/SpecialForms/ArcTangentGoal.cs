/*
 * Builds the rewrite results for four one-argument forms, and apply picks one of them by
 * closureid: a boolean-to-tri-state conversion, two CreateObject mappings with the same matching
 * logic, and a LenB mapping. Each form first binds its single argument into a fresh frame. Its
 * body then matches the shape of that argument through chains of Match methods, and each of these
 * returns either a frame of bindings or KStream.theEmptyStream on failure. When a step can yield
 * several frames, or an alternative is deferred, the work resumes through GenericInternalFunction
 * or GenericPromise objects. These carry a numeric label and saved state back into call, which
 * dispatches to the matching continuation. The bodies adjoin matched frames onto the environment
 * and build their output by applying functions looked up there to the bound names.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
//------------------------------------------------------------------------
namespace Zenletia.VBUpgrade.SpecialForms
{
    /// <summary>
    /// ClosureAtom whose behavior is chosen by closureid. Apart from closureid and the environment
    /// held by the base class, the methods keep no instance state. Everything a resumed
    /// continuation needs travels in its state array, so the same instance can be re-entered from
    /// call while an earlier match is still being consumed.
    /// </summary>
    [Serializable]
    public class ArcTangentGoal : ClosureAtom
    {

        /// <summary>
        /// Accepts exactly one argument. The condition rejects an empty list and any list whose cdr
        /// is not nil, so (a) binds Value to a. Both () and (a b) return the empty stream, which
        /// makes apply take its fallback path instead of running BooleanToTriState.
        /// </summary>
        public Flowable
         BindTriStateArgs
         (
          Compound exp
            ,
          Environment env
            ,
          Globals globals
         )
        {
            // Starts from the empty frame so the result holds only the Value binding. apply
            // adjoins it onto the closure's environment rather than replacing that environment.
            var temp_frame = (Frame)PairFrame.nil;
            if(  !((exp == Compound.nil)||(exp.cdr != Compound.nil))  )
            {
                temp_frame = temp_frame.addBinding(new Binding(SymbolCatalog.Value,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
            	return temp_frame;
            }
    		else
    			return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Chooses one of three outputs for the bound Value. If BooleanQuery reports a boolean
        /// constant, the result is the identifier form of TriStateTrue or TriStateFalse, depending
        /// on whether the head of Value is FALSE. Otherwise, if the symbol table's type of Value
        /// equals the AmpBoolean type object, QuestionSymbol is applied to a forced boolean and
        /// both identifiers. Any other value is passed to ArrowRes.
        /// </summary>
        public Flowable
         BooleanToTriState
         (
          Environment env
            ,
          Globals globals
         )
        {
        	Flowable e;
        	// Every test here compares getHead() with Globals.FALSE, so any head other than FALSE
        	// counts as a pass, not only TRUE. Only the first solution of each query is looked at.
        	if(env.lookupVariable(SymbolCatalog.BooleanQuery).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)
        	{
        		// Value is a boolean constant here, so its own head decides which identifier is
        		// produced.
        		if(env.lookupVariable(SymbolCatalog.Value).getHead()!=Globals.FALSE)
        		{
        			// CompoundSlot2 is filled on first use with the one-item list (TriStateTrue)
        			// and then reused by every later call, both here and in the typed branch
        			// below. Storing a different list in that slot would change both uses at once.
        			e=env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot2 ?? (CachedLists.CompoundSlot2 = new Compound(CachedLists.TriStateTrue,Compound.nil)),null,globals);
        		}
        		else
        		{
        			// CompoundSlot1 caches (TriStateFalse) in the same way, and it must stay
        			// paired with the false identifier wherever it is read.
        			e=env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot1 ?? (CachedLists.CompoundSlot1 = new Compound(CachedLists.TriStateFalse,Compound.nil)),null,globals);
        		}
        	}
        	else if(env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.AmpBoolean).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
        	{
        		// The argument list is built right to left with crossCons: the ForceType result,
        		// then the true identifier, then the false identifier, ending in Compound.nil.
        		// QuestionSymbol therefore receives exactly those three items in that order.
        		// ForceType itself gets (AmpBoolean() Value).
        		e=env.lookupVariable(SymbolCatalog.QuestionSymbol).apply(
        			env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpBoolean).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)),null,globals)
        			.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot2 ?? (CachedLists.CompoundSlot2 = new Compound(CachedLists.TriStateTrue,Compound.nil)),null,globals)
        			.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot1 ?? (CachedLists.CompoundSlot1 = new Compound(CachedLists.TriStateFalse,Compound.nil)),null,globals)
        			.crossCons(Compound.nil))),null,globals);
        	}
        	else
        	{
        		// Value is neither a boolean constant nor typed as AmpBoolean, so the result is
        		// whatever ArrowRes returns for the one-item list (Value).
        		e=env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil),null,globals);
        	}
        	
        	 return e;
        }
        /// <summary>
        /// Uses the same single-argument rule as BindTriStateArgs, but the argument is bound under
        /// Expression, which MapCreateObjectCall reads back. For example, (e) gives a frame with
        /// Expression bound to e, while () or (e f) gives the empty stream.
        /// </summary>
        public Flowable
         BindCreateObjectArgs
         (
          Compound exp
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var temp_frame = (Frame)PairFrame.nil;
            if(  !((exp == Compound.nil)||(exp.cdr != Compound.nil))  )
            {
                temp_frame = temp_frame.addBinding(new Binding(SymbolCatalog.Expression,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
            	return temp_frame;
            }
    		else
    			return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Body for closureid 2. It runs in the environment that apply extended with the Expression
        /// binding and forwards to the matcher without adding anything.
        /// </summary>
        public Flowable
         CreateObjectBody
         (
          Environment env
            ,
          Globals globals
         )
        {
            
			var rslt_a=MapCreateObjectCall(env, globals);
        	
        	
        
        	return rslt_a;
        
        }

        /// <summary>
        /// Tries three shapes of the bound Expression in a fixed order. The class-only match comes
        /// first, so (&amp;param-list C) or a &amp;call wrapping it maps to MapCreateObject applied
        /// to (C). Only if that fails is the (&amp;param-list C S) form tried, giving
        /// MapCreateObject applied to (C S). Both the MatchAnyCreateObject branch and the final
        /// else return Compound.nil.
        /// </summary>
        public Flowable
         MapCreateObjectCall
         (
          Environment env
            ,
          Globals globals
         )
        {
        	
			// getHead takes the first element of the Expression binding, which is the argument
			// stored by BindCreateObjectArgs.
			Sexp arg=env.lookupVariable(SymbolCatalog.Expression).getHead() ;
        	var rslt_a=(Flowable)null;
            // the_matcher is the empty frame. Both match attempts start from it, so bindings made
            // during a failed first attempt cannot leak into the second.
            var the_matcher = (Frame)PairFrame.nil;
            if(!((rslt_a = MatchCreateObjectClassOnly (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		// Only the first frame of the match stream is used, and any later solution, such
        		// as one from the interleaved call-form promise, is dropped. Adjoining the frame
        		// puts Cls in scope for the lookup below.
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
        		// Example: for (&param-list C (&default-value)), Cls is C and MapCreateObject is
        		// applied to the one-item list (C).
        		return env.lookupVariable(SymbolCatalog.MapCreateObject).apply(env.lookupVariable(SymbolCatalog.Cls).crossCons(Compound.nil),null,globals);
        	}
        	else if(!((rslt_a = MatchCreateObjectWithServer (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		// Here the frame holds both Cls and SrvName, as bound by MatchClassAndServerArgs.
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
        		
	        	// The argument list is (Cls SrvName) in that order. Swapping the crossCons nesting
	        	// would swap the two arguments.
	        	return env.lookupVariable(SymbolCatalog.MapCreateObject).apply(env.lookupVariable(SymbolCatalog.Cls).crossCons(env.lookupVariable(SymbolCatalog.SrvName).crossCons(Compound.nil)),null,globals);
        	}
        	else if(!((rslt_a = MatchAnyCreateObject (arg,(Frame)PairFrame.nil , env, globals)) == KStream.theEmptyStream))
        	{
	        	// Compound.nil is returned as a result value. The fallback in apply depends only
	        	// on whether the argument was bound, not on this result.
	        	return Compound.nil;
        	}
        	else
        	{
	        	return Compound.nil;
		    }// FINAL
        }

        /// <summary>
        /// Returns the given frame unchanged for any expr, and expr is not inspected.
        /// </summary>
        public Flowable
         MatchAnyCreateObject
         (
          Sexp expr
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return cframe;//FINAL
        }
        /// <summary>
        /// Entry point for the two-argument shape. The expression must pass the AmpParamList
        /// functor check, and its argument list goes to MatchClassAndServerArgs. This shape has no
        /// &amp;call-wrapped variant, unlike the class-only one.
        /// </summary>
        public Flowable
         MatchCreateObjectWithServer
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
        	
            // The check's result replaces exp. When it is non-null it is cast to Compound and its
            // cdr is taken as the argument list, so the functor itself is never bound.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchClassAndServerArgs
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Binds Cls to the first argument and SrvName to the second, and fails with fewer than
        /// two. Example: (C S (&amp;default-value)) binds Cls=C and SrvName=S and leaves
        /// ((&amp;default-value)) for the trailing check. (C) fails at the second step.
        /// </summary>
        public Flowable
         MatchClassAndServerArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!(exp == Compound.nil))
            {
                // The binding is added before the rest is checked. If a later step fails, the
                // whole frame is discarded with the empty stream, so a partial Cls never escapes.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SrvName,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            // exp is passed twice: once as the list being consumed and once as iseg, which travels
            // unchanged into any resumed continuation.
            return
                this.MatchServerTrailingArgs
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
        }
        /// <summary>
        /// Walks the remaining arguments and requires each one to match MatchServerTrailingArg. A
        /// single resulting frame is carried into the next iteration inline. If an item yields
        /// several frames, the rest of the walk is handed to flatmap with label 24, and call
        /// re-enters this method once per frame with the already advanced list.
        /// </summary>
        public Flowable
         MatchServerTrailingArgs
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // If any item fails, the loop exits through EndServerTrailingArgs while exp is
                // still non-nil, and that returns the empty stream.
                if(!((result = MatchServerTrailingArg (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    // Advancing here, before the flatmap below captures exp, keeps a resumed walk
                    // from matching the same item twice.
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,24
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndServerTrailingArgs(exp,cframe,env,globals);// FINAL
                }
            // Reached only when every item matched, so exp is nil and the frame is returned. The
            // item matcher returns its frame unchanged, so the result holds just Cls and SrvName.
            return 
                this.EndServerTrailingArgs(exp,cframe,env,globals);
        }
        /// <summary>
        /// A trailing argument after the server name is accepted only if it is an argument-free
        /// &amp;default-value form.
        /// </summary>
        public Flowable
         MatchServerTrailingArg
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchServerDefaultValue(exp,cframe,env,globals);
        }
        /// <summary>
        /// Closes the walk: it succeeds only when the whole list has been consumed.
        /// </summary>
        public Flowable
         EndServerTrailingArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        
        /// <summary>
        /// Accepts only a form with the AmpDefaultValue functor, and EndServerDefaultValue then
        /// requires that form to carry no arguments. So (&amp;default-value) passes and
        /// (&amp;default-value x) fails.
        /// </summary>
        public Flowable
         MatchServerDefaultValue
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndServerDefaultValue
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Succeeds only for an empty argument list and adds no binding.
        /// </summary>
        public Flowable
         EndServerDefaultValue
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        
        
        /// <summary>
        /// Produces a stream of the direct (&amp;param-list C ...) match, interleaved with a
        /// deferred &amp;call match. The GenericPromise with label 23 makes call run
        /// MatchCreateObjectCallForm with the saved exp and frame when interleave needs it.
        /// MapCreateObjectCall reads only the head, so once the direct match succeeds the deferred
        /// one adds nothing to the outcome.
        /// </summary>
        public Flowable
         MatchCreateObjectClassOnly
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            // cframe_old keeps the incoming frame for the deferred branch, so both alternatives
            // start from the same bindings.
            var cframe_old = cframe;
            var rslt_cf_2 = (Flowable)null;
            // If the direct match fails this is the empty stream, and the outcome then rests on
            // the promise alone.
            rslt_cf_2 = MatchClassParamList(exp,cframe,env,globals);
            
			return
				rslt_cf_2
				.interleave(
					new Kablok.Runtime.utils.GenericPromise(this,23
						,exp
						,cframe_old
						,env
						,globals)
						);
            
        }
        /// <summary>
        /// Reached through call label 23 and only forwards to MatchCallCreateObject.
        /// </summary>
        public Flowable
         MatchCreateObjectCallForm
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return MatchCallCreateObject(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires the AmpCall functor and hands its arguments, callee first, to MatchCallArgs.
        /// </summary>
        public Flowable
         MatchCallCreateObject
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
            {
                return
                    MatchCallArgs
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         MatchCallArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // The first element after &call is skipped, which is the callee. The next element must
            // be a &param-list, and whatever follows it is handed to label 22 for the
            // rest-argument check.
            if(!(exp == Compound.nil))
            {
                // Dropping the callee here means any callee is accepted. The class must come from
                // the parameter list that follows.
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            if(!(exp == Compound.nil))
            {
                // MatchCallParamList can produce several frames, so each is routed through flatmap
                // instead of being used directly.
                var rslt_j=MatchCallParamList
                (
                    exp.car
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
                // Label 22 stores exp.cdr, env and globals, and call passes each matched frame as
                // arg into MatchCallRestArgs. Example: (&call f (&param-list C) x y) binds Cls=C
                // and leaves (x y) for the rest check.
                return 
                    rslt_j
                    .flatmap(
                        new
                         Kablok.Runtime.utils.GenericInternalFunction
                         (this,22
                          ,exp.cdr
                        ,env
                        ,globals));
            }
			else
				return KStream.theEmptyStream;//FINAL
            
        }

        /// <summary>
        /// Starts the rest walk with the list serving both as the items to consume and as the saved
        /// segment.
        /// </summary>
        public Flowable
         MatchCallRestArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return 
                MatchCallRestLoop
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
         
            
        }
        /// <summary>
        /// Same loop shape as MatchServerTrailingArgs, using MatchCallRestItem for each element and
        /// label 21 to resume after an item that yields several frames.
        /// </summary>
        public Flowable
         MatchCallRestLoop
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // MatchCallRestItem returns the frame it is given, so every element is accepted
                // and the loop runs to the end of the list.
                if(!((result = MatchCallRestItem (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,21
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndCallRest(exp,cframe,env,globals);// FINAL
                }
            // With the list consumed, EndCallRest returns the frame, which still holds the Cls
            // bound from the parameter list.
            return 
                this.EndCallRest(exp,cframe,env,globals);
        }
        /// <summary>
        /// Accepts any element and adds no binding.
        /// </summary>
        public Flowable
         MatchCallRestItem
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return cframe;
        }
        /// <summary>
        /// Succeeds only when nothing is left to match.
        /// </summary>
        public Flowable
         EndCallRest
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }

        /// <summary>
        /// Inside a &amp;call, the second element must pass the AmpParamList check, and its
        /// arguments go to MatchCallClassArg.
        /// </summary>
        public Flowable
         MatchCallParamList
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchCallClassArg
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         MatchCallClassArg
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // The class is the first argument of the &param-list. Every later argument must be a
            // &default-value placeholder.
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            // The remaining arguments are checked by MatchCallClassTrailingArgs. With (C) they are
            // empty, and the frame with Cls comes back at once.
            return
                this.MatchCallClassTrailingArgs
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
        }
        /// <summary>
        /// Trailing-argument walk for the call form. Continuation label 20 resumes it when an item
        /// yields several frames.
        /// </summary>
        public Flowable
         MatchCallClassTrailingArgs
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // An item that is not an argument-free &default-value ends the walk with the empty
                // stream through EndCallClassTrailingArgs.
                if(!((result = MatchCallClassTrailingArg (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,20
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndCallClassTrailingArgs(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndCallClassTrailingArgs(exp,cframe,env,globals);
        }
        /// <summary>
        /// In the call form, the only accepted trailing item is an argument-free
        /// &amp;default-value.
        /// </summary>
        public Flowable
         MatchCallClassTrailingArg
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchCallDefaultValue(exp,cframe,env,globals);
        }
        /// <summary>
        /// Returns the frame only when exp is nil, meaning every trailing item matched.
        /// </summary>
        public Flowable
         EndCallClassTrailingArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }

        /// <summary>
        /// Same rule as MatchServerDefaultValue: the AmpDefaultValue functor with an empty argument
        /// list.
        /// </summary>
        public Flowable
         MatchCallDefaultValue
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndCallDefaultValue
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         EndCallDefaultValue
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Direct class-only form. It requires AmpParamList and delegates to MatchClassArg, whose
        /// leading comment gives the empty-list rule.
        /// </summary>
        public Flowable
         MatchClassParamList
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchClassArg
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         MatchClassArg
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // Binds the class for the bare &param-list form. An empty list fails, because there is
            // no class to map.
            if(!(exp == Compound.nil))
            {
                // Cls is bound before the trailing items are checked. If they fail, the whole
                // frame is discarded, this binding included.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            // Example: (C S) reaches the walk with (S), and S fails the &default-value check, so
            // this shape fails. MapCreateObjectCall then tries the server form.
            return 
                MatchClassTrailingArgs
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
            
        }
        /// <summary>
        /// Label 19 resumes this walk for the direct class-only form.
        /// </summary>
        public Flowable
         MatchClassTrailingArgs
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // Failure of an item returns the empty stream through EndClassTrailingArgs,
                // because exp is not nil at that point.
                if(!((result = MatchClassTrailingArg (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,19
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndClassTrailingArgs(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndClassTrailingArgs(exp,cframe,env,globals);
        }
        public Flowable
         MatchClassTrailingArg
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            // Trailing items in the direct form must also be argument-free &default-value forms.
            return MatchClassDefaultValue(exp,cframe,env,globals);
        }
        public Flowable
         EndClassTrailingArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Requires the AmpDefaultValue functor, and EndClassDefaultValue then rejects any
        /// arguments inside it.
        /// </summary>
        public Flowable
         MatchClassDefaultValue
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndClassDefaultValue
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         EndClassDefaultValue
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }

        
        /// <summary>
        /// Binding step for closureid 1. Like BindCreateObjectArgs, it binds a single argument
        /// under Expression and rejects any other count.
        /// </summary>
        public Flowable
         BindCreateObjectArgsAlt
         (
          Compound exp
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var temp_frame = (Frame)PairFrame.nil;
            if(  !((exp == Compound.nil)||(exp.cdr != Compound.nil))  )
            {
                temp_frame = temp_frame.addBinding(new Binding(SymbolCatalog.Expression,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
            	return temp_frame;
            }
    		else
    			return KStream.theEmptyStream;// FINAL
        }
        

        /// <summary>
        /// Body for closureid 1, which forwards to the Alt matcher.
        /// </summary>
        public Flowable
         CreateObjectBodyAlt
         (
          Environment env
            ,
          Globals globals
         )
        {
            return MapCreateObjectCallAlt(env, globals);
        }

        /// <summary>
        /// Same three-step order as MapCreateObjectCall, but every match goes through the Alt
        /// chain. Its continuations use labels 13 to 18, so resumed work stays inside the Alt
        /// methods.
        /// </summary>
        public Flowable
         MapCreateObjectCallAlt
         (
          Environment env
            ,
          Globals globals
         )
        {
            
			Sexp arg=env.lookupVariable(SymbolCatalog.Expression).getHead() ;
        	var rslt_a=(Flowable)null;
            var the_matcher = (Frame)PairFrame.nil;
            
            // The class-only attempt is made first here too, so a (&param-list C) shape never
            // reaches the server branch.
            if(!((rslt_a = MatchCreateObjectClassOnlyAlt (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		// Only the head frame is adjoined, and it supplies Cls for the one-argument
        		// MapCreateObject call.
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
                return env.lookupVariable(SymbolCatalog.MapCreateObject).apply(env.lookupVariable(SymbolCatalog.Cls).crossCons(Compound.nil),null,globals);
        	}
        	else if(!((rslt_a = MatchCreateObjectWithServerAlt (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
                // Both Cls and SrvName come from the adjoined frame, and they are passed in that
                // order.
                return env.lookupVariable(SymbolCatalog.MapCreateObject).apply(env.lookupVariable(SymbolCatalog.Cls).crossCons(env.lookupVariable(SymbolCatalog.SrvName).crossCons(Compound.nil)),null,globals);
			}
        	else if(!((rslt_a = MatchAnyCreateObjectAlt (arg,(Frame)PairFrame.nil , env, globals)) == KStream.theEmptyStream))
        	{
	        	// An unrecognized shape yields Compound.nil, and so does the final else.
	        	return Compound.nil;
        	}
        	else
        	{
	        	return Compound.nil;
			}// FINAL
        
        }
        
        /// <summary>
        /// Returns its frame for any expr, without looking at expr.
        /// </summary>
        public Flowable
         MatchAnyCreateObjectAlt
         (
          Sexp expr
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return cframe;//FINAL
        }
        /// <summary>
        /// Requires AmpParamList and passes the arguments to MatchClassAndServerArgsAlt.
        /// </summary>
        public Flowable
         MatchCreateObjectWithServerAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchClassAndServerArgsAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Binds Cls, then SrvName. With fewer than two arguments, the empty stream comes back
        /// before any trailing check.
        /// </summary>
        public Flowable
         MatchClassAndServerArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SrvName,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            
            // The list after the server name is both the walk input and the saved segment.
            return MatchServerTrailingArgsAlt(exp,exp,cframe,env,globals);
         
        }
        /// <summary>
        /// Resumed through label 18 when an item yields several frames. Otherwise it runs inline
        /// like MatchServerTrailingArgs.
        /// </summary>
        public Flowable
         MatchServerTrailingArgsAlt
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // A failing item ends the walk with the empty stream, because exp is still
                // non-nil.
                if(!((result = MatchServerTrailingArgAlt (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,18
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndServerTrailingArgsAlt(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndServerTrailingArgsAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Trailing items after the server name must be argument-free &amp;default-value forms.
        /// </summary>
        public Flowable
         MatchServerTrailingArgAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchServerDefaultValueAlt(exp,cframe,env,globals);
        }
        public Flowable
         EndServerTrailingArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Requires AmpDefaultValue and an empty argument list after it.
        /// </summary>
        public Flowable
         MatchServerDefaultValueAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndServerDefaultValueAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         EndServerDefaultValueAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Interleaves the direct class-only match with a promise under label 17, which runs
        /// MatchCreateObjectCallFormAlt from the same starting frame.
        /// </summary>
        public Flowable
         MatchCreateObjectClassOnlyAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var cframe_old = cframe;
            var rslt_cf_2 = (Flowable)null;

            // An empty result here leaves only the deferred call-form match.
            rslt_cf_2 = MatchClassParamListAlt(exp,cframe,env,globals);
            
			return
				rslt_cf_2
				.interleave(
					new Kablok.Runtime.utils.GenericPromise(this,17
						,exp
						,cframe_old
						,env
						,globals)
						);
        }
        /// <summary>
        /// Reached through call label 17.
        /// </summary>
        public Flowable
         MatchCreateObjectCallFormAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return MatchCallCreateObjectAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires the AmpCall functor and passes its arguments to MatchCallArgsAlt.
        /// </summary>
        public Flowable
         MatchCallCreateObjectAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
            {
                return
                    MatchCallArgsAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Same steps as MatchCallArgs. It skips the callee, requires a &amp;param-list next, and
        /// then label 16 checks whatever follows.
        /// </summary>
        public Flowable
         MatchCallArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // An empty &call has no callee and fails at once.
            if(!(exp == Compound.nil))
            {
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            // After the callee, at least one element must remain to serve as the parameter list.
            if(!(exp == Compound.nil))
            {
                var rslt_j=MatchCallParamListAlt
                (
                    exp.car
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
                // Each frame from MatchCallParamListAlt is passed by call label 16 to
                // MatchCallRestArgsAlt, together with the saved remainder.
                return 
                    rslt_j
                    .flatmap(
                        new
                         Kablok.Runtime.utils.GenericInternalFunction
                         (this,16
                          ,exp.cdr
                        ,env
                        ,globals));
            }
			else
				return KStream.theEmptyStream;//FINAL
            
        }
        /// <summary>
        /// Starts the rest walk over the elements after the parameter list.
        /// </summary>
        public Flowable
         MatchCallRestArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return 
                MatchCallRestLoopAlt
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
         
            
        }
        /// <summary>
        /// Rest walk for the Alt call form, resumed through label 15.
        /// </summary>
        public Flowable
         MatchCallRestLoopAlt
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // MatchCallRestItemAlt accepts every element, so this walk only ends when the list
                // is exhausted.
                if(!((result = MatchCallRestItemAlt (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,15
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndCallRestAlt(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndCallRestAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Accepts any element and adds no binding.
        /// </summary>
        public Flowable
         MatchCallRestItemAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return cframe;
        }
        public Flowable
         EndCallRestAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Requires AmpParamList inside the &amp;call and hands its arguments to
        /// MatchCallClassArgAlt.
        /// </summary>
        public Flowable
         MatchCallParamListAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchCallClassArgAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// The first parameter becomes Cls. An empty parameter list fails.
        /// </summary>
        public Flowable
         MatchCallClassArgAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if(!(exp == Compound.nil))
            {
                // Bound before the trailing check, so a failing trailing item discards it together
                // with the frame.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            return 
                MatchCallClassTrailingArgsAlt
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
            
        }
        /// <summary>
        /// Trailing walk for the Alt call form, resumed through label 14.
        /// </summary>
        public Flowable
         MatchCallClassTrailingArgsAlt
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // Every item must match MatchCallClassTrailingArgAlt, or the walk fails.
                if(!((result = MatchCallClassTrailingArgAlt (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,14
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndCallClassTrailingArgsAlt(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndCallClassTrailingArgsAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Only an argument-free &amp;default-value is accepted here.
        /// </summary>
        public Flowable
         MatchCallClassTrailingArgAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchCallDefaultValueAlt(exp,cframe,env,globals);
        }
        public Flowable
         EndCallClassTrailingArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Requires AmpDefaultValue, then an empty argument list.
        /// </summary>
        public Flowable
         MatchCallDefaultValueAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndCallDefaultValueAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         EndCallDefaultValueAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Direct class-only form in the Alt chain: it requires AmpParamList and then matches the
        /// class argument.
        /// </summary>
        public Flowable
         MatchClassParamListAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchClassArgAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Binds Cls from the first parameter, fails on an empty list and sends the rest to the
        /// trailing walk.
        /// </summary>
        public Flowable
         MatchClassArgAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            return 
                MatchClassTrailingArgsAlt
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
            
        }
        /// <summary>
        /// Trailing walk for the direct Alt form, resumed through label 13.
        /// </summary>
        public Flowable
         MatchClassTrailingArgsAlt
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // A non-matching item returns the empty stream through EndClassTrailingArgsAlt.
                if(!((result = MatchClassTrailingArgAlt (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,13
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndClassTrailingArgsAlt(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndClassTrailingArgsAlt(exp,cframe,env,globals);
        }
        /// <summary>
        /// Trailing items must be argument-free &amp;default-value forms.
        /// </summary>
        public Flowable
         MatchClassTrailingArgAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return MatchClassDefaultValueAlt(exp,cframe,env,globals);
        }
        public Flowable
         EndClassTrailingArgsAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Requires the AmpDefaultValue functor and then an empty argument list.
        /// </summary>
        public Flowable
         MatchClassDefaultValueAlt
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultValue)) != null) 
            {
                return
                    EndClassDefaultValueAlt
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         EndClassDefaultValueAlt
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Binding step for closureid 0. A single argument is bound under Expression, and any other
        /// count returns the empty stream.
        /// </summary>
        public Flowable
         BindLenBArgs
         (
          Compound exp
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var temp_frame = (Frame)PairFrame.nil;
            if(  !((exp == Compound.nil)||(exp.cdr != Compound.nil))  )
            {
                temp_frame = temp_frame.addBinding(new Binding(SymbolCatalog.Expression,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
            	return temp_frame;
            }
    		else
    			return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Body for closureid 0, which forwards to the LenB matcher.
        /// </summary>
        public Flowable
         LenBBody
         (
          Environment env
            ,
          Globals globals
         )
        {
            return MapLenBCall(env, globals);
        }
        /// <summary>
        /// Recognizes two shapes. The first is a one-parameter list holding a StrConv call whose
        /// mode equals CachedLists.Value128, and it is rewritten to a DefaultEncodingGetByteCount
        /// call on the inner string. The second is any one-parameter list, handled by MapLenBParam
        /// according to the parameter's type. Anything else returns Compound.nil.
        /// </summary>
        public Flowable
         MapLenBCall
         (
          Environment env
            ,
          Globals globals
         )
        {
			Sexp arg=env.lookupVariable(SymbolCatalog.Expression).getHead() ;
        	var rslt_a=(Flowable)null;
            var the_matcher = (Frame)PairFrame.nil;
            // The StrConv shape is tried first because its direct form, a &param-list holding a
            // &call, also satisfies MatchLenBParamList. Reversing the order would send it through
            // MapLenBParam instead.
            if(!((rslt_a = MatchLenBStrConv (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		// Only the first frame is used. It supplies StringId for the lookup below, along
        		// with IdName and ConvEnum from the match.
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
        		// The output is FuncallKeyword applied to two items: the identifier for
        		// DefaultEncodingGetByteCount, and ForceType(AmpString(), StringId). CompoundSlot5
        		// caches the one-item list used to build that identifier.
        		return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot5 ?? (CachedLists.CompoundSlot5 = new Compound(CachedLists.DefaultEncodingGetByteCount,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.StringId).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
        	}
        	else if(!((rslt_a = MatchLenBParamList (arg,the_matcher , env, globals)) == KStream.theEmptyStream))
        	{
        		// Param is now bound, and MapLenBParam reads it through this environment.
        		env = env.adjoin((Frame)rslt_a.getHead()) ;
        		return MapLenBParam(env,globals);
        	}
        	else
        	{
	        	// A shape that is neither form gives Compound.nil.
	        	return Compound.nil;
			}// FINAL
        }
        /// <summary>
        /// Defines Expr and ExpType in env and then picks a mapping by ExpType. A string type maps
        /// to UnicodeGetByteCount. A numeric type, or a struct, maps to SizeOfMarshal. Any other
        /// type goes to the not-supported logger. defineVariable changes env itself, so every
        /// helper later called with the same env sees both names.
        /// </summary>
        public Flowable
         MapLenBParam
         (
          Environment env
            ,
          Globals globals
         )
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Expr,env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Param).crossCons(Compound.nil),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ExpType,env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			
			// Both definitions above are forced with forceAllSolutions, so Expr and ExpType are
			// fully computed before IsStringType and the later tests look them up.
			if(IsStringType(env,globals).getHead()!=Globals.FALSE)
            {
               // A string-typed parameter takes priority over the numeric test.
               return MapLenBString(env,globals);
            }
            else if(IsNumericType(env,globals).flatmap(
            			new
                         Kablok.Runtime.utils.GenericInternalFunction
                         (this,12
                          ,env
                        ,globals)).getHead()!=Globals.FALSE)
            {
            	// Label 12 routes the numeric test's result into CheckNumericOrStruct, so a
            	// non-numeric type still reaches this branch when IsAStructQuery reports a struct.
            	// Only the head of the combined result is tested.
            	return MapLenBSizeOf(env,globals);
            }			
            else if(((Sexp)Globals.TRUE).getHead()!=Globals.FALSE)
            {
				// LogFunNotSupportedInWfcFunc is applied to (LenB), and what it returns is applied
				// again to a one-item list holding AmpParamList(Param). The result is therefore
				// built from the original parameter. CompoundSlot4 is the same cached (LenB) list
				// that both logging calls use.
				return env.lookupVariable(SymbolCatalog.LogFunNotSupportedInWfcFunc).apply(CachedLists.CompoundSlot4 ?? (CachedLists.CompoundSlot4 = new Compound(CachedLists.LenB,Compound.nil)),null,globals).apply(env.lookupVariable(SymbolCatalog.AmpParamList).apply(env.lookupVariable(SymbolCatalog.Param).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
            }
			else
			{
            	return Globals.FALSE;
			}// FINAL
        }
        
        /// <summary>
        /// Turns the frame-or-empty result of MatchStringType into Globals.TRUE or Globals.FALSE
        /// for the current ExpType.
        /// </summary>
        public Flowable
         IsStringType
         (
          Environment env
            ,
          Globals globals
         )
        {
        	
            // Relies on MapLenBParam having already defined ExpType in this environment, and takes
            // its first value.
            var expr=env.lookupVariable(SymbolCatalog.ExpType).getHead();
			var result_a=(Flowable)null;
            if(!((result_a = MatchStringType(expr,(Frame)PairFrame.nil ,env,globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;//FINAL
            }
            return Globals.FALSE;//FINAL
        }
        public Flowable
         MatchStringType
         (
          Sexp expr
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
			// AMHelper.isType decides whether expr is the VbStringType type. On success the frame
			// is returned unchanged, since no binding is needed.
			if(!AMHelper.isType(SymbolCatalog.VbStringType,expr,env,globals))
	            return KStream.theEmptyStream; // FINAL 
	
            return cframe;//FINAL
        }

        /// <summary>
        /// Logs LogDifferentBehaviorEwi with (LenB) and forces all its solutions, so the logging
        /// happens before the replacement is returned. It then returns FuncallKeyword applied to
        /// the UnicodeGetByteCount identifier and ArrowRes(Expr).
        /// </summary>
        public Flowable
         MapLenBString
         (
          Environment env
            ,
          Globals globals
         )
        {
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(CachedLists.CompoundSlot4 ?? (CachedLists.CompoundSlot4 = new Compound(CachedLists.LenB,Compound.nil)),null,globals).forceAllSolutions();
               // CompoundSlot3 caches the (UnicodeGetByteCount) list used to build the identifier.
               return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot3 ?? (CachedLists.CompoundSlot3 = new Compound(CachedLists.UnicodeGetByteCount,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
        }

        /// <summary>
        /// Same conversion as IsStringType, but it tests ExpType against VbNumericType.
        /// </summary>
        public Flowable
         IsNumericType
         (
          Environment env
            ,
          Globals globals
         )
        {
        	
            var expr=env.lookupVariable(SymbolCatalog.ExpType).getHead();
			var result_a=(Flowable)null;
            if(!((result_a = MatchNumericType (expr,(Frame)PairFrame.nil ,env,globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;//FINAL
            }
            return Globals.FALSE;//FINAL
        }
        
        /// <summary>
        /// Returns the frame when AMHelper.isType accepts expr as VbNumericType, and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable
         MatchNumericType
         (
          Sexp expr
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
			if(!AMHelper.isType(SymbolCatalog.VbNumericType,expr,env,globals))
	            return KStream.theEmptyStream; // FINAL 
	
            return cframe;//FINAL
        }

        /// <summary>
        /// Continuation for label 12, which receives each IsNumericType value as arg. A symbolic
        /// value throws UnknownErrorException. FALSE falls through to IsAStructQuery on ExpType,
        /// whose results pass through label 11. Any other constant is returned as the answer, so a
        /// numeric type skips the struct test.
        /// </summary>
        public Flowable
         CheckNumericOrStruct
         (
          Sexp arg
            ,
          Environment env
            ,
          Globals globals
         )
        {
                // Only constant conditions can choose a branch. A value that is still symbolic is
                // rejected with an exception rather than guessed.
                if(arg.symbolicP())
                    { throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
                if(arg==Globals.FALSE)
                {
                    return
                        env.lookupVariable(SymbolCatalog.IsAStructQuery).apply(env.lookupVariable(SymbolCatalog.ExpType).crossCons(Compound.nil),null,globals)
                        .flatmap(
                            new
                             Kablok.Runtime.utils.GenericInternalFunction
                             (this,11
                              ,env
                            ,globals));
                }
                else
                {
                    return arg;//FINAL
                }
        }
        /// <summary>
        /// Continuation for label 11. It rejects symbolic values with the same exception and
        /// otherwise yields the struct test's value, whether FALSE or not.
        /// </summary>
        public Flowable
         CheckStructResult
         (
          Sexp arg
            ,
          Environment env
            ,
          Globals globals
         )
        {
                if(arg.symbolicP())
                    { throw new Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
                if((((arg==Globals.FALSE))))
                {
                    return Globals.FALSE;//FINAL
                }
                else
                {
                    return arg;//FINAL
                }
        }
        /// <summary>
        /// Uses the same logging step as MapLenBString and then returns FuncallKeyword applied to
        /// the SizeOfMarshal identifier and ArrowRes(Expr). CompoundSlot7 caches the list for that
        /// identifier.
        /// </summary>
        public Flowable
         MapLenBSizeOf
         (
          Environment env
            ,
          Globals globals
         )
        {
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(CachedLists.CompoundSlot4 ?? (CachedLists.CompoundSlot4 = new Compound(CachedLists.LenB,Compound.nil)),null,globals).forceAllSolutions();
               return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot7 ?? (CachedLists.CompoundSlot7 = new Compound(CachedLists.SizeOfMarshal,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
        }

        /// <summary>
        /// Accepts an AmpParamList form with exactly one parameter and binds it as Param.
        /// </summary>
        public Flowable
         MatchLenBParamList
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchLenBParam
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         MatchLenBParam
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
			
            // Example: (p) binds Param=p, while () and (p q) fail.
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil))  )
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Param,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
            	return cframe;
            }
			else
				return KStream.theEmptyStream;// FINAL
        }

        /// <summary>
        /// Built like MatchCreateObjectClassOnly. The direct StrConv match is interleaved with a
        /// promise under label 10, which tries the &amp;call-wrapped form starting from the same
        /// frame.
        /// </summary>
        public Flowable
         MatchLenBStrConv
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var cframe_old = cframe;
            var rslt_cf_2 = (Flowable)null;
            // The direct form requires the outer parameter list to hold exactly one StrConv call.
            rslt_cf_2 = MatchStrConvParamList(exp,cframe,env,globals);
            
			return
				rslt_cf_2
				.interleave(
					new Kablok.Runtime.utils.GenericPromise(this,10
						,exp
						,cframe_old
						,env
						,globals)
						);
         
        }
        /// <summary>
        /// Reached through call label 10, and it only forwards to MatchCallStrConv.
        /// </summary>
        public Flowable
         MatchLenBStrConvCallForm
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return MatchCallStrConv(exp,cframe,env,globals);
        }

        /// <summary>
        /// Requires AmpCall on the outer expression and passes its arguments to
        /// MatchCallStrConvArgs.
        /// </summary>
        public Flowable
         MatchCallStrConv
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
            {
                return
                    MatchCallStrConvArgs
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        public Flowable
         MatchCallStrConvArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // The callee is skipped. The next element must be a one-item &param-list, and the
            // parts after it are checked by label 9.
            if(!(exp == Compound.nil))
            {
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            if(!(exp == Compound.nil))
            {
                // MatchCallStrConvParamList checks the parameter list that holds the StrConv call.
                // Its frames feed label 9, which stores exp.cdr as the rest to walk.
                var rslt_j=MatchCallStrConvParamList
                (
                    exp.car
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
                // Example: a &call with callee f, then a parameter list holding the StrConv call,
                // then x, leaves (x) for label 9. That remainder is accepted element by element.
                return 
                    rslt_j
                    .flatmap(
                        new
                         Kablok.Runtime.utils.GenericInternalFunction
                         (this,9
                          ,exp.cdr
                        ,env
                        ,globals));
            }
			else
				return KStream.theEmptyStream;//FINAL
            
        }
        /// <summary>
        /// Starts the rest walk with the list both as input and as the saved segment.
        /// </summary>
        public Flowable
         MatchCallStrConvRest
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return 
                MatchCallStrConvRestLoop
                (
                    exp
                    ,
                    exp
                    ,
                    cframe
                    ,
                    env
                    ,
                    globals
                );
        }
        /// <summary>
        /// Rest walk for the wrapped StrConv form, resumed through label 8 after an item that
        /// yields several frames.
        /// </summary>
        public Flowable
         MatchCallStrConvRestLoop
         (
          Compound exp
            ,
          Compound iseg
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            var result = (Flowable)null;
            for(var cframe_seq = cframe; !(exp == Compound.nil); )
            {
                // MatchCallStrConvRestItem accepts every element, so the walk ends only at the end
                // of the list.
                if(!((result = MatchCallStrConvRestItem (exp.car,(Frame)cframe_seq , env, globals)) == KStream.theEmptyStream))
                {
                    exp=exp.cdr;
                    if(result.isSingletonStream())
                        cframe_seq = (Frame)result.getHead();
                    else
                        return 
                            result.flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,8
                                  ,exp
                                ,iseg
                                ,env
                                ,globals));
                }
				else
					return this.EndCallStrConvRest(exp,cframe,env,globals);// FINAL
                }
            return 
                this.EndCallStrConvRest(exp,cframe,env,globals);
        }
        /// <summary>
        /// Accepts any element and adds no binding.
        /// </summary>
        public Flowable
         MatchCallStrConvRestItem
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            return cframe;
        }
        /// <summary>
        /// Succeeds only with the list consumed.
        /// </summary>
        public Flowable
         EndCallStrConvRest
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(exp == Compound.nil)
            {
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;// FINAL
        }
        /// <summary>
        /// Inside the outer call, requires AmpParamList and passes its arguments to
        /// MatchCallStrConvParam.
        /// </summary>
        public Flowable
         MatchCallStrConvParamList
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchCallStrConvParam
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Exactly one argument, and it must itself be a call matched by MatchInnerStrConvCall.
        /// </summary>
        public Flowable
         MatchCallStrConvParam
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
               return MatchInnerStrConvCall(exp.car,cframe,env,globals);//FINAL
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Requires AmpCall on the inner expression and hands its arguments to
        /// MatchInnerStrConvArgs.
        /// </summary>
        public Flowable
         MatchInnerStrConvCall
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
            {
                return
                    MatchInnerStrConvArgs
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// The callee must be an AmpId form naming StrConv. MatchInnerStrConvId binds IdName, label
        /// 5 keeps only frames for which IsInnerStrConvId holds, and label 7 then requires a single
        /// parameter list after the callee. The flatmaps run in that order, so the name is tested
        /// before the parameters are examined.
        /// </summary>
        public Flowable
         MatchInnerStrConvArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // A call with no callee fails immediately.
            if(!((((exp == Compound.nil)))))
            {
                return 
                    MatchInnerStrConvId(
                        exp.car
                            ,
                            cframe
                            ,
                            env
                            ,
                            globals
                           ).flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,5
                                  ,
                                  env
                                ,globals))
                .flatmap(
                    new
                     Kablok.Runtime.utils.GenericInternalFunction
                     (this,7
                      ,exp.cdr
                    ,env
                    ,globals));
            }
			else
				return KStream.theEmptyStream;//FINAL
        }

        /// <summary>
        /// Target of label 7. It requires exactly one remaining argument and passes it to
        /// MatchInnerStrConvParams.
        /// </summary>
        public Flowable
         MatchInnerStrConvParamList
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
               return MatchInnerStrConvParams(exp.car,cframe,env,globals);//FINAL
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Requires AmpParamList and passes its arguments to MatchInnerStringAndMode.
        /// </summary>
        public Flowable
         MatchInnerStrConvParams
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchInnerStringAndMode
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Binds StringId to the first parameter. It then requires exactly one more, binds it as
        /// ConvEnum and keeps the frame only if the mode test passes. Example: (s m) binds
        /// StringId=s and ConvEnum=m, while (s) and (s m x) fail.
        /// </summary>
        public Flowable
         MatchInnerStringAndMode
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StringId,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
				return KStream.theEmptyStream;//FINAL
            
            // The mode must be the last parameter. A missing or extra argument returns the empty
            // stream before any mode test.
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
                return 
                    FilterInnerFromUnicodeMode(
                    
                    BindInnerConversionMode(
                            exp.car
                                ,
                                cframe
                                ,
                                env
                                ,
                                globals
                               ),env,globals);
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        
        /// <summary>
        /// Filters one match result by IsInnerFromUnicodeMode, evaluated in env extended with that
        /// frame. A singleton test result is decided inline: a value other than FALSE keeps
        /// matchresult and FALSE drops it. A multi-valued test result is handed to label 6, which
        /// yields matchresult once for each value other than FALSE.
        /// </summary>
        public Flowable
         FilterInnerFromUnicodeMode
         (
          Flowable matchresult
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(((matchresult == KStream.theEmptyStream)))
            {
                return KStream.theEmptyStream;//FINAL
            }
			else
            { 
                var tmp_res_4=(Flowable)null;
                // matchresult is adjoined as a Frame so that ConvEnum is visible to the test.
                // BindInnerConversionMode always returns a frame, so this cast holds for its
                // results.
                tmp_res_4 = IsInnerFromUnicodeMode(env.adjoin((Frame)matchresult),globals);
                if(((tmp_res_4 == KStream.theEmptyStream)))
                {
                    tmp_res_4 = KStream.theEmptyStream;//FINAL
                }
				else
                {
                    if(tmp_res_4.isSingletonStream())
                    {
                        // The one-element result is compared directly with Globals.FALSE, which
                        // treats the stream as the value it holds.
                        if(((tmp_res_4 != Globals.FALSE)))
                        {
                            tmp_res_4 = matchresult;//FINAL
                        }
						else
                        {
                            tmp_res_4 = KStream.theEmptyStream;//FINAL
                        }
                    }
    				else
                    {
                        tmp_res_4 = tmp_res_4
                                    .flatmap(
                                        new
                                         Kablok.Runtime.utils.GenericInternalFunction
                                         (this,6
                                          ,matchresult
                                         ));
                    }
                }
                return tmp_res_4;//FINAL
            }
        }
        /// <summary>
        /// Asks EqualQuery whether CachedLists.Value128 equals the integer literal value of
        /// ConvEnum, obtained through GetIntLiteralValue. ConvEnum must already be bound in env.
        /// </summary>
        public Flowable
         IsInnerFromUnicodeMode
         (
          Environment env
            ,
          Globals globals
         )
        {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(CachedLists.Value128.crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.ConvEnum).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);//FINAL
        }
        /// <summary>
        /// Binds ConvEnum without a shape check. Whether the mode is accepted is decided afterwards
        /// by the filter.
        /// </summary>
        public Flowable
         BindInnerConversionMode
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
        	cframe = cframe.addBinding(new Binding(
        		SymbolCatalog.ConvEnum
        		,exp));
        	return cframe;
        }
        
        /// <summary>
        /// Looks up the complete name of the AmpId form rebuilt from IdName, through
        /// GetCompleteName over SymbolTableVar. It then compares that name with CachedLists.StrConv
        /// using EqualQuery.
        /// </summary>
        public Flowable
         IsInnerStrConvId
         (
          Environment env
            ,
          Globals globals
         )
        {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(CachedLists.StrConv.crossCons(Compound.nil)),null,globals);//FINAL
        }
        /// <summary>
        /// Forwards to MatchInnerAmpId, which checks the callee shape.
        /// </summary>
        public Flowable
         MatchInnerStrConvId
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchInnerAmpId(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires the AmpId functor on the callee and passes its arguments to BindInnerIdName.
        /// </summary>
        public Flowable
         MatchInnerAmpId
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
            {
                return
                    BindInnerIdName
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// The AmpId form must have exactly one argument, which is bound as IdName for the later
        /// name test.
        /// </summary>
        public Flowable
         BindInnerIdName
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                return cframe;//FINAL
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        
        /// <summary>
        /// Entry point for the direct form: exactly one parameter, which must be a StrConv call.
        /// Unlike the wrapped form, no rest walk follows it.
        /// </summary>
        public Flowable
         MatchStrConvParamList
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
             if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
             {
               return 
                    MatchStrConvParam(
                        ((Compound)exp).cdr
                            ,
                            cframe
                            ,
                            env
                            ,
                            globals);
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// A parameter list with zero or several items fails here.
        /// </summary>
        public Flowable
         MatchStrConvParam
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
               return MatchStrConvCall(exp.car,cframe,env,globals);//FINAL
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Requires AmpCall and passes its arguments to MatchStrConvCallArgs.
        /// </summary>
        public Flowable
         MatchStrConvCall
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null) 
            {
                return
                    MatchStrConvCallArgs
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Same pipeline as MatchInnerStrConvArgs, using labels 1 and 3. The callee must name
        /// StrConv, and exactly one parameter list must follow it.
        /// </summary>
        public Flowable
         MatchStrConvCallArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            // An empty argument list has no callee to test.
            if(!((((exp == Compound.nil)))))
            {
                return 
                    MatchStrConvId(
                        exp.car
                            ,
                            cframe
                            ,
                            env
                            ,
                            globals
                           ).flatmap(
                                new
                                 Kablok.Runtime.utils.GenericInternalFunction
                                 (this,1
                                  ,
                                  env
                                ,globals))
                .flatmap(
                    new
                     Kablok.Runtime.utils.GenericInternalFunction
                     (this,3
                      ,exp.cdr
                    ,env
                    ,globals));
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Target of label 3. It requires a single remaining argument and passes it to
        /// MatchStrConvParams.
        /// </summary>
        public Flowable
         MatchStrConvParamListArgs
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
               return MatchStrConvParams(exp.car,cframe,env,globals);//FINAL
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Requires AmpParamList and passes the string and mode to MatchStringAndMode.
        /// </summary>
        public Flowable
         MatchStrConvParams
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null) 
            {
                return
                    MatchStringAndMode
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Binds StringId and then ConvEnum, and keeps the frame only when FilterFromUnicodeMode
        /// accepts the mode. For example, (s m) passes only if m's integer literal value equals
        /// CachedLists.Value128.
        /// </summary>
        public Flowable
         MatchStringAndMode
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StringId,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                exp = exp.cdr;
            }
			else
			   return KStream.theEmptyStream;//FINAL
            
            // The mode must be the single remaining argument.
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
                return 
                    FilterFromUnicodeMode(
                      BindConversionMode(  exp.car,cframe,env,globals  )     ,env,globals);
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        
        /// <summary>
        /// Same filter as FilterInnerFromUnicodeMode. A multi-valued test result is resolved
        /// through label 2, which keeps matchresult once for each value other than FALSE.
        /// </summary>
        public Flowable
         FilterFromUnicodeMode
         (
          Flowable matchresult
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(((matchresult == KStream.theEmptyStream)))
            {
                return KStream.theEmptyStream;//FINAL
            }
			else
            { 
                var tmp_res_4=(Flowable)null;
                // The test runs in env extended with the candidate frame, so ConvEnum resolves to
                // the mode just bound.
                tmp_res_4 = IsFromUnicodeMode(env.adjoin((Frame)matchresult),globals);
                if(((tmp_res_4 == KStream.theEmptyStream)))
                {
                    tmp_res_4 = KStream.theEmptyStream;//FINAL
                }
				else
                {
                    if(tmp_res_4.isSingletonStream())
                    {
                        if(((tmp_res_4 != Globals.FALSE)))
                        {
                            tmp_res_4 = matchresult;//FINAL
                        }
						else
                        {
                            tmp_res_4 = KStream.theEmptyStream;//FINAL
                        }
                    }
    				else
                    {
                        tmp_res_4 = tmp_res_4
                                    .flatmap(
                                        new
                                         Kablok.Runtime.utils.GenericInternalFunction
                                         (this,2
                                          ,matchresult
                                         ));
                    }
                }
                return tmp_res_4;//FINAL
            }
        }
        
        /// <summary>
        /// Compares CachedLists.Value128 with GetIntLiteralValue applied to ConvEnum, using
        /// EqualQuery.
        /// </summary>
        public Flowable
         IsFromUnicodeMode
         (
          Environment env
            ,
          Globals globals
         )
        {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(CachedLists.Value128.crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.ConvEnum).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);//FINAL
        }
        /// <summary>
        /// Binds ConvEnum without checking it. The filter decides acceptance.
        /// </summary>
        public Flowable
         BindConversionMode
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
        	cframe = cframe.addBinding(new Binding(
        		SymbolCatalog.ConvEnum
        		,exp));
        	return cframe;
        }
        /// <summary>
        /// Checks through GetCompleteName over SymbolTableVar that the AmpId form built from IdName
        /// resolves to CachedLists.StrConv.
        /// </summary>
        public Flowable
         IsStrConvId
         (
          Environment env
            ,
          Globals globals
         )
        {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(CachedLists.StrConv.crossCons(Compound.nil)),null,globals);//FINAL
        }
        /// <summary>
        /// Forwards to MatchAmpId for the callee shape.
        /// </summary>
        public Flowable
         MatchStrConvId
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            return MatchAmpId(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires AmpId on the callee and passes its arguments to BindIdName.
        /// </summary>
        public Flowable
         MatchAmpId
         (
          Sexp exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
         
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
            {
                return
                    BindIdName
                    (
                        ((Compound)exp).cdr
                        ,
                        cframe
                        ,
                        env
                        ,
                        globals
                    );
            }
			else
				return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// The AmpId form must have exactly one argument, which is bound as IdName.
        /// </summary>
        public Flowable
         BindIdName
         (
          Compound exp
            ,
          Frame cframe
            ,
          Environment env
            ,
          Globals globals
         )
        {
            if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName,(Sexp)exp.car));//。。。 once again, just an ugly type cast. 
                return cframe;//FINAL
            }
			else
			   return KStream.theEmptyStream;//FINAL
        }
        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in
        /// this class. label selects the method, and state holds the captured values in the order
        /// they were stored. arg is the stream element being mapped: a Frame for match
        /// continuations or a truth value for filter labels. The promise labels 23, 17 and 10
        /// ignore arg. A new continuation needs an unused label and a case here that decodes its
        /// state in the order it was stored.
        /// </summary>
        public override Flowable
        call
        (
        	int label
            ,object[] state
            ,Sexp arg
        )
        {
			// deep_call holds the intermediate name-test stream for labels 1 and 5.
			var rslt_a_return=(Flowable)null;
       	 	var deep_call=(Flowable)null;
        	switch(label)
        	{
        		case 24:
        		{
        			// State holds the remaining list, the segment, env and globals. arg is one
        			// frame from the item that yielded several.
        			rslt_a_return=MatchServerTrailingArgs((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        	case 23:
        		{
        			// Promise for the deferred &call match. The expression and the original frame
        			// both come from state.
        			rslt_a_return=MatchCreateObjectCallForm((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 22:
        		{
        			// arg is one frame from MatchCallParamList, and state[0] is the list after the
        			// parameter list.
        			rslt_a_return=MatchCallRestArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        			break;
        		}
        		
        		case 21:
        		{
        			// Resumes the call-form rest walk with the advanced list and the frame given
        			// as arg.
        			rslt_a_return=MatchCallRestLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 20:
        		{
        			// Resumes the trailing walk for the call form with the frame given as arg.
        			rslt_a_return=MatchCallClassTrailingArgs((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 19:
        		{
        			// Resumes the trailing walk for the direct class-only form.
        			rslt_a_return=MatchClassTrailingArgs((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 18:
        		{
        			// Alt counterpart of label 24.
        			rslt_a_return=MatchServerTrailingArgsAlt((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 17:
        		{
        			// Alt counterpart of label 23. Only state is read.
        			rslt_a_return=MatchCreateObjectCallFormAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 16:
        		{
        			// Alt counterpart of label 22.
        			rslt_a_return=MatchCallRestArgsAlt((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        			break;
        		}
        		
        	case 15:
        		{
        			// Alt counterpart of label 21.
        			rslt_a_return=MatchCallRestLoopAlt((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 14:
        		{
        			// Alt counterpart of label 20.
        			rslt_a_return=MatchCallClassTrailingArgsAlt((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 13:
        		{
        			// Alt counterpart of label 19.
        			rslt_a_return=MatchClassTrailingArgsAlt((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 12:
        		{
        			// arg is one value from IsNumericType, and state carries env and globals for
        			// the struct test.
        			rslt_a_return=CheckNumericOrStruct((Sexp)arg
					,(Environment)state[0],(Globals)state[1]);
					break;
					}
        	
        	case 11:
        		{
        			// arg is one value from IsAStructQuery.
        			rslt_a_return=CheckStructResult((Sexp)arg
					,(Environment)state[0],(Globals)state[1]);
					break;
					}
        	
        	case 10:
        		{
        			// Promise for the &call-wrapped LenB StrConv shape. It reads the expression
        			// and the original frame from state.
        			rslt_a_return=MatchLenBStrConvCallForm((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 9:
        		{
        			// arg is a frame from the StrConv parameter list, and state[0] is the outer
        			// call's remaining elements.
        			rslt_a_return=MatchCallStrConvRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        			break;
        		}
        		
        	case 8:
        		{
        			// Resumes the wrapped-form rest walk.
        			rslt_a_return=MatchCallStrConvRestLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
        			break;
        		}
        		
        	case 7:
        		{
        			// arg is a frame that passed the inner name test, and state[0] holds the inner
        			// call's arguments after the callee.
        			rslt_a_return=MatchInnerStrConvParamList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        			break;
        		}
        		
        	case 6:
        		{
            		// Keeps the frame saved in state[0] when the mode test value is not FALSE.
            		// FALSE returns the empty stream directly.
            		if(((arg != Globals.FALSE)))
                	{
                    	 rslt_a_return=(Flowable)state[0];//FINAL
                	}
		        	else
				     	{ return KStream.theEmptyStream;}//FINAL
        			break;
        		}
        	
        	case 5:
        		{
                deep_call=null;
                // The name test runs in the captured environment extended with the candidate
                // frame, so IdName resolves to the value just bound.
                deep_call = IsInnerStrConvId(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                if(((deep_call == KStream.theEmptyStream)))
                {
                     return KStream.theEmptyStream;//FINAL
                }
				else
                {
                    if(deep_call.isSingletonStream())
                    {
                        if(((deep_call != Globals.FALSE)))
                        {
                            // A passing singleton returns the frame itself, which label 7 then
                            // continues from.
                            return arg;//FINAL
                        }
						else
                        {
                            return KStream.theEmptyStream;//FINAL
                        }
                    }
    				else
                    {
                        // For a multi-valued test, label 4 keeps the frame once for each value
                        // other than FALSE.
                        rslt_a_return = 
                        		deep_call
                        			.flatmap(
		                                new
		                                 Kablok.Runtime.utils.GenericInternalFunction
		                                 (this,4
		                                  ,arg));
                    }
                }
                break;
        	}
        	
        	case 4:
        		{
            		// Filter for the inner name test. It returns the saved frame unless the value
            		// is FALSE.
            		if(((arg != Globals.FALSE)))
                	{
                    	 rslt_a_return=(Flowable)state[0];//FINAL
                	}
		        	else
				     	{ return KStream.theEmptyStream;}//FINAL
        			break;
        		}
        	
        	case 3:
        		{
        			// arg is a frame that passed the direct name test, and state[0] holds the
        			// call's arguments after the callee.
        			rslt_a_return=MatchStrConvParamListArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        			break;
        		}
        		
        	case 2:
        		{
            		// Filter for the direct mode test. It returns the saved frame unless the value
            		// is FALSE.
            		if(((arg != Globals.FALSE)))
                	{
                    	 rslt_a_return=(Flowable)state[0];//FINAL
                	}
		        	else
				     	{ return KStream.theEmptyStream;}//FINAL
        			break;
        		}
        	
        	case 1:
        		{
                deep_call=null;
                // The same name test as label 5, for the direct StrConv form, followed by label 3.
                deep_call = IsStrConvId(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                if(((deep_call == KStream.theEmptyStream)))
                {
                     return KStream.theEmptyStream;//FINAL
                }
				else
                {
                    if(deep_call.isSingletonStream())
                    {
                        if(((deep_call != Globals.FALSE)))
                        {
                            return arg;//FINAL
                        }
						else
                        {
                            return KStream.theEmptyStream;//FINAL
                        }
                    }
    				else
                    {
                        rslt_a_return = 
                        		deep_call
                        			.flatmap(
		                                new
		                                 Kablok.Runtime.utils.GenericInternalFunction
		                                 (this,0
		                                  ,arg));
                    }
                }
                break;
        	}
        	
        	case 0:
        		{
            		if(((arg != Globals.FALSE)))
                	{
                    	 // Filter for the direct name test. It returns the saved frame unless the
                    	 // value is FALSE.
                    	 rslt_a_return=(Flowable)state[0];//FINAL
                	}
		        	else
				     	{ return KStream.theEmptyStream;}//FINAL
        			break;
        		}
        	
        	// An unknown label leaves rslt_a_return null, and that null is returned.
        	default:
        		break;
        	}
        	return rslt_a_return;
        }

        /// <summary>
        /// Selects the bind-and-body pair that apply runs: 3 for tri-state, 2 and 1 for
        /// CreateObject, 0 for LenB. getcopy carries it over to the copy.
        /// </summary>
        public int closureid=0;

        /// <summary>
        /// globals is accepted but not stored. env goes to the base ClosureAtom, and apply later
        /// reads it from there as env.
        /// </summary>
        public ArcTangentGoal
        (
        int cid
        , Environment env
        , Globals globals
        ):base(env)
        {
					closureid=cid;
        }
        /// <summary>
        /// Binds args with the form's Bind method. Only if that produced a frame does it run the
        /// body in env extended with the first frame. On a failed binding, exp decides:
        /// CallXOperator gives the empty stream, any other SymbolAtom is returned as is, and
        /// anything else throws OutOfTheLanguageException. A closureid outside 0 to 3 leaves pargs
        /// and result null, so null is returned without the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            var result = (Flowable)null;
            var pargs = (Flowable)null;
			switch(closureid)
			{
				case 3:
				{
		            // For example, args (v) binds Value to v, and the body then sees Value through
		            // the adjoined frame.
		            pargs = BindTriStateArgs(args ,env, globals);
		            if(!((pargs)==KStream.theEmptyStream))
				            {
				        		// Only the head frame is adjoined. The Bind methods return either
				        		// one frame or the empty stream.
				        		result = BooleanToTriState(env.adjoin ((Frame)pargs.getHead()),globals);
				            }
					break;
				}
				case 2:
				{
		            // Binds the single argument as Expression for the CreateObject matcher.
		            pargs = BindCreateObjectArgs(args ,env, globals);
		            if(!((pargs)==KStream.theEmptyStream))
				            {
				        		result = CreateObjectBody(env.adjoin ((Frame)pargs.getHead()),globals);
				            }
					break;
				}
				case 1:
				{
		            // Same binding as closureid 2, followed by the Alt body.
		            pargs = BindCreateObjectArgsAlt(args ,env, globals);
		            if(!((pargs)==KStream.theEmptyStream))
				            {
				        		result = CreateObjectBodyAlt(env.adjoin ((Frame)pargs.getHead()),globals);
				            }
					break;
				}
				case 0:
				{
		            // Binds the single argument as Expression for the LenB matcher.
		            pargs = BindLenBArgs(args ,env, globals);
		            if(!((pargs)==KStream.theEmptyStream))
				            {
				        		result = LenBBody(env.adjoin ((Frame)pargs.getHead()),globals);
				            }
					break;
				}
				default:
					break;
			}
            // The test follows the switch so that one fallback serves all four forms.
            if(((pargs)==KStream.theEmptyStream))
            {
            	// CallXOperator is compared by reference with exp, and in that case no result is
            	// produced.
            	if(((exp)==SymbolCatalog.CallXOperator))
            	{ return KStream.theEmptyStream;}
            	else if(((exp) is SymbolAtom))
            	{ return exp;}
                else throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
			// Holds the body's output when binding succeeded.
			return result;


		}
        
		/// <summary>
		/// Makes a new instance with the same closureid, bound to the given environment. globals is
		/// passed as null, which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ArcTangentGoal(closureid, env, null);
		}

    }
}
