/*
 * Pattern-matching and branch helpers for a closure atom that rewrites argument declarations and
 * type changes by calling procedures looked up by symbol in an Environment. Each matcher takes an
 * expression and a Frame. It returns either an extended Frame, whose head callers adjoin to the
 * environment, or KStream.theEmptyStream, which callers detect by reference comparison. Entry
 * points such as BindAndRunBody, EvaluateAndSetResult, ResolveOrFail and TestPredicate match a
 * looked-up value, then read or assign environment variables from the resulting bindings. Segment
 * matching produces candidate frames lazily, combining a first hit with deferred alternatives
 * through interleave and flatmap over numbered continuation objects.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator; //For Globals
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;


namespace TyperCorrector
{
    public partial class BooleanFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Reduces a condition to a constant. A symbolic argument cannot be decided and raises
        /// UnknownErrorException. The FALSE singleton is returned as is, and any other value is
        /// returned unchanged as the truthy result.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals)
        {
          
		    
      if((bool) (arg.symbolicP()))
      {
        throw (new UnknownErrorException("Condition not reducible to constant"));
      }
      else
      {
        
        // Falsity is identity with Globals.FALSE, not structural equality, so only that shared
        // instance counts as false.
        if((bool) ((object) arg == (object) Globals.FALSE))
        {
          return (Flowable) (Globals.FALSE);
        }
        else
        {
          
          return (Flowable) ((Flowable) (arg));
        }
      }
    
        }
    
  

		
        /// <summary>
        /// Same condition reduction as ReduceCondition, except that a false condition is not
        /// returned. Instead, the procedure bound to IsThereParameterWithExternalTypeCorrection is
        /// called with the values of SymbName and Args, and each of its results goes to a
        /// continuation tagged 24 that carries env and globals.
        /// </summary>
        public Flowable DeferredBranch(Sexp arg,Environment env,Globals globals)
      {
        
		    
      if((bool) (arg.symbolicP()))
      {
        throw (new UnknownErrorException("Condition not reducible to constant"));
      }
      else
      {
        
        if((bool) ((object) arg == (object) Globals.FALSE))
        {
          // The argument list is built with crossCons onto Compound.nil, so the procedure receives
          // the SymbName value first and the Args value second.
          return (Flowable) (((Flowable) (((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.IsThereParameterWithExternalTypeCorrection)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.SymbName).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.Args).crossCons(((Flowable) (Compound.nil)))),((Flowable) (null)),globals))).flatmap((InternalFunction)new GenericInternalFunction((BooleanFormAtom) this,(int) (24),(System.Object)env,(System.Object)globals)));
        }
        else
        {
          
          return (Flowable) ((Flowable) (arg));
        }
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Behaves identically to ReduceCondition; the two are separate methods, so a change to one
        /// does not carry over to the other.
        /// </summary>
        public Flowable ReduceConditionFallback(Sexp arg,Environment env,Globals globals)
        {
          
		    
      if((bool) (arg.symbolicP()))
      {
        throw (new UnknownErrorException("Condition not reducible to constant"));
      }
      else
      {
        
        if((bool) ((object) arg == (object) Globals.FALSE))
        {
          return (Flowable) (Globals.FALSE);
        }
        else
        {
          
          return (Flowable) ((Flowable) (arg));
        }
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Calls the procedure bound to ChangeArgumentDecls with eight positional arguments and
        /// keeps only the head of its result. That head must match a Bag form with exactly four
        /// operands. On a match, the bindings are adjoined and UpdateBindings copies them into the
        /// environment; otherwise Compound.nil is returned and nothing is set.
        /// </summary>
        public Flowable BindAndRunBody(Environment env,Globals globals)
        {
          
		    
      // Argument order is Args, IsATypeChanged, PrevMsgs, IsBody, SolvedArgs, SymbName, the
      // literal AmpSubDecl symbol, then IsExposedFunction; reordering the crossCons chain changes
      // which parameter each value lands in.
      Sexp expression = ((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.ChangeArgumentDecls)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.Args).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.IsATypeChanged).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.PrevMsgs).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.IsBody).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.SolvedArgs).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.SymbName).crossCons(((Flowable) SymbolCatalog.AmpSubDecl).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.IsExposedFunction).crossCons(((Flowable) (Compound.nil)))))))))),((Flowable) (null)),globals).getHead();
      PairFrame pf = PairFrame.nil;
      Flowable result = (Flowable)null;
      
      
      if((object)(result = this.MatchFunctorArgs( expression ,(Frame)(object) pf , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
      {
        // Adjoining makes ChangedArgsRes, ATypeChangedRes, ArgNamesRes and PrevMsgsRes visible
        // through lookupVariable in the env handed to UpdateBindings.
        env = (Environment)((Environment) (env)).adjoin(((Frame) ((Frame) (result.getHead()))));
        return this.UpdateBindings((Environment)env,(Globals)globals);
      }
      else
      {
        result = PairFrame.nil;
        return Compound.nil;
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Copies the four *Res bindings into their working variables. If IsEvent's head is FALSE,
        /// or IsControlArrayEventInCurrentSkeleton on SymbName yields a FALSE head, ChangedArgs
        /// takes ChangedArgsRes unchanged. Otherwise ChangedArgs is rebuilt by Segment from
        /// SegmentFirst of Args and SegmentRest of ChangedArgsRes. The skeleton check runs only
        /// when IsEvent is not FALSE. The first three assignments are forced with forceAllSolutions
        /// so they take effect before the following lookups.
        /// </summary>
        public Flowable UpdateBindings(Environment env,Globals globals)
        {
          
		    
      ((object) (((object) ((Flowable) ((((Environment) (env)).lookupVariable(SymbolCatalog.IsEvent)).getHead())) == (object) Globals.FALSE ? (Flowable) (Globals.FALSE) : ((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.IsControlArrayEventInCurrentSkeleton)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.SymbName).crossCons(((Flowable) (Compound.nil))),((Flowable) (null)),globals)).getHead()) == (object) Globals.FALSE ? ((Environment) (env)).setVariable(SymbolCatalog.ChangedArgs,((Environment) (env)).lookupVariable(SymbolCatalog.ChangedArgsRes)) : ((Environment) (env)).setVariable(SymbolCatalog.ChangedArgs,((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.Segment)).apply(((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.SegmentFirst)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.Args).crossCons(((Flowable) (Compound.nil))),((Flowable) (null)),globals).crossCons(((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.SegmentRest)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.ChangedArgsRes).crossCons(((Flowable) (Compound.nil))),((Flowable) (null)),globals).crossAppend(((Flowable) (Compound.nil)))),((Flowable) (null)),globals))).forceAllSolutions();
      ((Environment) (env)).setVariable(SymbolCatalog.IsATypeChanged,((Environment) (env)).lookupVariable(SymbolCatalog.ATypeChangedRes)).forceAllSolutions();
      ((Environment) (env)).setVariable(SymbolCatalog.ArgNames,((Environment) (env)).lookupVariable(SymbolCatalog.ArgNamesRes)).forceAllSolutions();
      // This last assignment is returned without forceAllSolutions, leaving its consumption to the
      // caller.
      return ((Environment) (env)).setVariable(SymbolCatalog.PrevMsgs,((Environment) (env)).lookupVariable(SymbolCatalog.PrevMsgsRes));
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Accepts only an expression for which WfeHelper.wfeFunctorCheckExpression, checked
        /// against the Bag symbol, returns non-null. The returned value is treated as a Compound,
        /// and its cdr (the operands after the functor) goes to BindFourArguments.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        
		    
        if((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)SymbolCatalog.Bag)) != null)
        {
          return this.BindFourArguments(((Compound)((Sexp) (exp))).cdr,(Frame) cframe , (Environment) env , (Globals) globals );
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    
  

		
    
 
    
        /// <summary>
        /// Binds exactly four list elements by position. For (Bag a b c d), the cdr (a b c d) gives
        /// ChangedArgsRes=a, ATypeChangedRes=b, ArgNamesRes=c and PrevMsgsRes=d. Any other length,
        /// such as three or five operands, yields the empty stream and no bindings.
        /// </summary>
        public Flowable BindFourArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
          
		    
      if(((Compound) (exp)).Length() == 4)
      {
        cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.ChangedArgsRes,(Flowable) (((Compound) (exp)).car))))))));
        // Each step moves exp one cell along, so the four car reads see successive elements; the
        // length check guarantees a cell exists for each read.
        exp = ((Compound) (exp.cdr));
        cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.ATypeChangedRes,(Flowable) (((Compound) (exp)).car))))))));
        exp = ((Compound) (exp.cdr));
        cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.ArgNamesRes,(Flowable) (((Compound) (exp)).car))))))));
        exp = ((Compound) (exp.cdr));
        cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.PrevMsgsRes,(Flowable) (((Compound) (exp)).car))))))));
        exp = ((Compound) (exp.cdr));
        // The frame itself is the success value; callers read it back with getHead() and cast it
        // to Frame.
        return ((Flowable) (cframe));
      }
      else
      {
        
        return KStream.theEmptyStream;
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Matches a one-element list, binding Arg to that element in a fresh frame. An empty list,
        /// or a list of two or more elements, gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
        {
          
		    
      Frame pf = PairFrame.nil;
      
      
      if((object) ((Compound) (exp)) != (object) Compound.nil && (object) ((Compound) (exp)).cdr == (object) Compound.nil)
      {
        pf = ((Frame) ((Frame) (((Frame) (pf)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.Arg,(Flowable) (((Compound) (exp)).car))))))));
        return ((Flowable) (pf));
      }
      else
      {
        
        return KStream.theEmptyStream;
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Forwards to EvaluateAndSetResult with the same env and globals.
        /// </summary>
        public Flowable EvaluateSegment(Environment env,Globals globals)
        {
          
		    
      return this.EvaluateAndSetResult((Environment)env,(Globals)globals);
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Matches the head of Arg's value against the segment pattern started by MatchExpression.
        /// On a match, the bound Name is prepended to ArgNames through the ConsSegment procedure
        /// and that assignment is returned. Without a match, ArgNames is untouched and Compound.nil
        /// is returned.
        /// </summary>
        public Flowable EvaluateAndSetResult(Environment env,Globals globals)
        {
          
		    
      Sexp expression = ((Environment) (env)).lookupVariable(SymbolCatalog.Arg).getHead();
      PairFrame pf = PairFrame.nil;
      Flowable result = (Flowable)null;
      
      
      if((object)(result = this.MatchExpression( expression ,(Frame)(object) pf , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
      {
        // Only the first frame of the match stream is adjoined; any later alternatives are ignored
        // here.
        env = (Environment)((Environment) (env)).adjoin(((Frame) ((Frame) (result.getHead()))));
        return ((Environment) (env)).setVariable(SymbolCatalog.ArgNames,((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.ConsSegment)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.Name).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.ArgNames).crossCons(((Flowable) (Compound.nil)))),((Flowable) (null)),globals));
      }
      else
      {
        result = PairFrame.nil;
        return Compound.nil;
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Requires WfeHelper.wfeCheckExpression to return non-null for exp. The returned value is
        /// treated as a Compound and searched by MatchCdrSegment.
        /// </summary>
        public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        
		    
        if((object)(exp = WfeHelper.wfeCheckExpression((Sexp)exp)) != null)
        {
          return this.MatchCdrSegment((Compound)((Sexp) (exp)),(Frame) cframe , (Environment) env , (Globals) globals );
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    
  

		
    
 
    
        public Flowable MatchCdrSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
          
		    
      // An empty list fails at once. Otherwise the first element is skipped, and the rest serves
      // as both the search cursor and the start of the S1 segment.
      if((object) ((Compound) (exp)) != (object) Compound.nil)
      {
        exp = ((Compound) (exp.cdr));
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return this.MatchSegmentSequence((Compound)exp,(Compound)exp,(Frame)cframe,(Environment)env,(Globals)globals);
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Searches left to right for a split point. S1 is bound to a segment running from iseg up
        /// to the cursor exp, and MatchHead tries the element at the cursor. For (x y z), the first
        /// try has S1 empty and x as the candidate; if that fails, S1 covers (x) and y is tried,
        /// and so on. The first position that yields frames is returned, interleaved with a promise
        /// tagged 23 that carries the cursor, iseg and the frame saved before S1 was bound.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
          // The frame from before S1 is added is kept for the promise, so later alternatives start
          // from the caller's bindings rather than this attempt's.
          Frame savedFrame = (Frame) ((Frame) cframe);
      Flowable consider = (Flowable)null;
      SegmentAtom matched = (SegmentAtom)new SegmentAtom( (Compound)iseg , (Compound)exp );
      
      cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.S1,(Flowable) matched)))))));
      while((object) ((Compound) (exp)) != (object) Compound.nil)
      {
        
        if((object)(consider = this.MatchHead( exp ,(Frame)(object) cframe , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
        {
          return ((Flowable) (consider)).interleave((Forzable)new GenericPromise((BooleanFormAtom) this,(int) (23),(System.Object)exp,(System.Object)iseg,(System.Object)savedFrame,(System.Object)env,(System.Object)globals));
        }
        exp = ((Compound) (exp.cdr));
        // Moving the end of the segment object already bound to S1 widens S1 by one element
        // without adding a new binding.
        matched.setEnd(((Compound) (exp)));
      }
      // Reached only when the cursor is nil, where MatchHead returns the empty stream, so a list
      // with no accepted element fails.
      return this.MatchHead((Compound)exp,(Frame)cframe,(Environment)env,(Globals)globals);
    }
  

		
    
 
    
        /// <summary>
        /// Binds Name to the element at the cursor and keeps the frame only if ResolveMatchResult
        /// accepts it. Each surviving frame goes to a continuation tagged 22 that carries the
        /// remaining tail exp.cdr. A nil cursor fails with the empty stream.
        /// </summary>
        public Flowable MatchHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
          
		    
      if((object) ((Compound) (exp)) != (object) Compound.nil)
      {
        return ((Flowable) (this.ResolveMatchResult(this.BindCurrentItem( ((Sexp)((Compound) (exp)).car) ,(Frame) cframe , (Environment) env , (Globals) globals ),(Environment)env,(Globals)globals))).flatmap((InternalFunction)new GenericInternalFunction((BooleanFormAtom) this,(int) (22),(System.Object)exp.cdr,(System.Object)env,(System.Object)globals));
      }
      else
      {
        
        return KStream.theEmptyStream;
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Passes the same list as both the start and the segment argument of BindSegmentValue.
        /// </summary>
        public Flowable MatchWholeSegment(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        
		    
        return this.BindSegmentValue((Compound)((Compound) (exp)),(Compound) exp,(Frame) cframe , (Environment) env , (Globals) globals );
      }
    
  

		
    
 
    
        /// <summary>
        /// Binds S2 to a segment from exp to the end of the list, with Compound.nil as its end
        /// marker, so S2 covers every remaining element. For (b c), S2 is (b c); for nil, S2 is an
        /// empty segment.
        /// </summary>
        public Flowable BindSegmentValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
          
		    
      return cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.S2,(Flowable) (new SegmentAtom(((Compound) (exp)),(Compound) Compound.nil)))))))));
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Filters a candidate frame through ApplyMatchPredicate, evaluated in env extended by that
        /// frame. An empty input or an empty predicate result fails. A single result keeps the
        /// frame unless it is the FALSE instance. A result with several solutions goes to a
        /// continuation tagged 21 together with the frame.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals)
      {
        
		    
      if((object) ((Flowable) (matchresult)) == (object) KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        
      {
        Flowable result0 = null;
        result0 = this.ApplyMatchPredicate((Environment)((Environment) (env)).adjoin(((Frame) (matchresult)))  ,(Globals)globals);
        
        
        if((object) ((Flowable) (result0)) == (object) KStream.theEmptyStream)
        {
          result0 = KStream.theEmptyStream;
        }
        else
        {
          
          if((bool) (result0.isSingletonStream()))
          {
            
            // Any single value other than the FALSE instance counts as acceptance, not only TRUE.
            if((object) ((Flowable) (result0)) != (object) Globals.FALSE)
            {
              result0 = ((Flowable) (matchresult));
            }
            else
            {
              result0 = KStream.theEmptyStream;
            }
          }
          else
          {
            result0 = ((Flowable) (result0)).flatmap((InternalFunction)new GenericInternalFunction((BooleanFormAtom) this,(int) (21),(System.Object)matchresult));
          }
        }
        return result0;
      }
      }
    }
  

		
    
 
    
        /// <summary>
        /// The predicate is the procedure bound to IsString, applied to the candidate Name that
        /// BindCurrentItem placed in the frame.
        /// </summary>
        public Flowable ApplyMatchPredicate(Environment env,Globals globals)
        {
          
		    
      return ((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.IsString)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.Name).crossCons(((Flowable) (Compound.nil))),((Flowable) (null)),globals);
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Adds the Name binding for the candidate element and returns the extended frame as the
        /// match result; filtering is left to ResolveMatchResult.
        /// </summary>
        public Flowable BindCurrentItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          
		    
      cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.Name,(Flowable)exp)))))));
      return ((Frame) (cframe));
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Extracts X from the head of ChangedType. A segment holding exactly one element yields
        /// that element; otherwise the whole expression becomes X. For a one-element segment (int),
        /// X is int; for a two-element segment, the first matcher fails and X is the segment
        /// itself. OutOfTheLanguageException is raised only if both matchers return the empty
        /// stream.
        /// </summary>
        public Flowable ResolveOrFail(Environment env,Globals globals)
        {
          
		    
      Sexp expr = ((Environment) (env)).lookupVariable(SymbolCatalog.ChangedType).getHead();
      Flowable result = (Flowable)null;
      PairFrame cFrame = (PairFrame)PairFrame.nil;
      
      
      if((object)(result = this.MatchSegmentResult( expr ,(Frame)(object) cFrame , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
      {
        // Adjoining the first frame makes X visible to the lookup that follows.
        env = (Environment)((Environment) (env)).adjoin(((Frame) ((Frame) (result.getHead()))));
        return ((Environment) (env)).lookupVariable(SymbolCatalog.X);
      }
      else
      {
        
      if((object)(result = this.BindResultValue( expr ,(Frame)(object) cFrame , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
      {
        env = (Environment)((Environment) (env)).adjoin(((Frame) ((Frame) (result.getHead()))));
        return ((Environment) (env)).lookupVariable(SymbolCatalog.X);
      }
      else
      {
        throw (new OutOfTheLanguageException((Flowable) ComAtomTable.MatchCaseDirective));
      }
      }
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Fallback that binds X to the expression as given, with no shape test.
        /// </summary>
        public Flowable BindResultValue(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
          
		    
      cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.X,(Flowable)expr)))))));
      return ((Frame) (cframe));
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Succeeds only for a SegmentAtom whose segmentValue() holds exactly one element;
        /// non-segments and segments of other lengths give the empty stream.
        /// </summary>
        public Flowable MatchSegmentResult(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
      
      if((bool) (expr is SegmentAtom))
      {
        
      {
        Flowable m1 = null;
        
        
        if((object)(m1 = this.MatchSingleResult( ((SegmentAtom)expr).segmentValue() ,(Frame)(object) cframe , (Environment)env , (Globals)globals )) == KStream.theEmptyStream)
        {
          return KStream.theEmptyStream;
        }
        // On success, the frame from MatchSingleResult, which includes X, replaces cframe and is
        // returned below.
        cframe = ((Frame) (((Frame) (m1))));
      }
      }
      else
      {
        
        return KStream.theEmptyStream;
      }
      return ((Frame) (cframe));
    
        }
    
  

		
    
 
    
        /// <summary>
        /// Same one-element test as BindSingleArgument, but it binds X and extends the given frame
        /// rather than a fresh one.
        /// </summary>
        public Flowable MatchSingleResult(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        
		    
        if((object) ((Compound) (exp)) != (object) Compound.nil && (object) ((Compound) (exp)).cdr == (object) Compound.nil)
        {
          cframe = ((Frame) ((Frame) (((Frame) (cframe)).addBinding((Binding)((Sexp) (new Binding(SymbolCatalog.X,(Flowable) (((Compound) (exp)).car))))))));
          return ((Frame) (cframe));
        }
        else
        {
          
          return KStream.theEmptyStream;
        }
      }
    
  

		
    
 
    
        /// <summary>
        /// Forces ATypeChanged to FALSE before seeding ChangedType with the current Type value, and
        /// returns the ChangedType assignment. ATypeChanged is a different symbol from the
        /// IsATypeChanged set by StartSearch.
        /// </summary>
        public Flowable InitializeFlag(Environment env,Globals globals)
        {
          
		    
      ((Environment) (env)).setVariable(SymbolCatalog.ATypeChanged,((Flowable) (Globals.FALSE))).forceAllSolutions();
      return ((Environment) (env)).setVariable(SymbolCatalog.ChangedType,((Environment) (env)).lookupVariable(SymbolCatalog.Type));
    }
  

		
    
 
    
        /// <summary>
        /// Forces IsATypeChanged to TRUE first. It then returns the procedure bound to Segment
        /// applied to the result of GetCompleteAstType on SymbName and ExternalSourceReturnType.
        /// </summary>
        public Flowable StartSearch(Environment env,Globals globals)
      {
        
		    
        ((Environment) (env)).setVariable(SymbolCatalog.IsATypeChanged,((Flowable) (Globals.TRUE))).forceAllSolutions();
        return ((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.Segment)).apply(((Procedure)((Environment) (env)).lookupVariable(SymbolCatalog.GetCompleteAstType)).apply(((Environment) (env)).lookupVariable(SymbolCatalog.SymbName).crossCons(((Environment) (env)).lookupVariable(SymbolCatalog.ExternalSourceReturnType).crossCons(((Flowable) (Compound.nil)))),((Flowable) (null)),globals).crossCons(((Flowable) (Compound.nil))),((Flowable) (null)),globals);
      }
    
  

		
    
 
    
        /// <summary>
        /// Turns a pattern test on Type's head into a boolean: TRUE when MatchPatternQuery returns
        /// anything other than the empty stream, FALSE otherwise. No bindings from the match are
        /// kept.
        /// </summary>
        public Flowable TestPredicate(Environment env,Globals globals)
        {
          
		    
      Sexp expression = ((Environment) (env)).lookupVariable(SymbolCatalog.Type).getHead();
      PairFrame pf = PairFrame.nil;
      Flowable result = (Flowable)null;
      
      
      if((object)(result = this.MatchPatternQuery( expression ,(Frame)(object) pf , (Environment)env , (Globals)globals )) != KStream.theEmptyStream)
      {
        return (Flowable) (Globals.TRUE);
      }
      else
      {
        result = PairFrame.nil;
        return (Flowable) (Globals.FALSE);
      }
    }
  

		
    
 
    
        /// <summary>
        /// Runs EvaluateMarkedForm on exp first, then interleaves its stream with a promise tagged
        /// 20 carrying exp, the original frame, env and globals. Alternative matches are therefore
        /// only produced as the stream is consumed.
        /// </summary>
        public Flowable MatchPatternQuery(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          Frame savedframe = (Frame) ((Frame) cframe);
      Flowable matchResult = (Flowable)null;
      
      
      matchResult = this.EvaluateMarkedForm( exp ,(Frame)(object) cframe , (Environment)env , (Globals)globals );
      
      
      return ((Flowable) (matchResult)).interleave((Forzable)new GenericPromise((BooleanFormAtom) this,(int) (20),(System.Object)exp,(System.Object)savedframe,(System.Object)env,(System.Object)globals));
    }
  

		
    
 
    
        /// <summary>
        /// Forwards unchanged to EvaluateOperands.
        /// </summary>
        public Flowable MatchPatternDelegate(Sexp exp,Frame cframe,Environment env,Globals globals)
        {

		    
            return this.EvaluateOperands( exp ,(Frame) cframe , (Environment) env , (Globals) globals );
    }
  

		
    
 
    
        /// <summary>
        /// Forwards unchanged to EvaluateBinaryForm.
        /// </summary>
        public Flowable MatchPatternAlias(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        
		    
        return this.EvaluateBinaryForm((Sexp)exp,(Frame) cframe , (Environment) env , (Globals) globals );
      }
    }
}
