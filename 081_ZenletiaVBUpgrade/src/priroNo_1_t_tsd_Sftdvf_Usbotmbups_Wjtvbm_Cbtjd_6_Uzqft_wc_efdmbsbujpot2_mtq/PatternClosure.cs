/*
 * Implements a pattern-matching closure whose closureid picks one of four clauses that apply tries
 * against an argument list. Ids 3 and 2 take a type and a segment, search the segment for a term
 * built on VbPropMarker whose first argument is a given literal, and bind what lies before it
 * (Symbol1) and after it (Symbol2). The result rebuilds the segment without that term and passes
 * it, with the type, to the filter function found in the environment. Id 1 returns the second of
 * exactly two arguments, and id 0 returns nil for exactly one argument. The search is lazy: call
 * resumes it by label through GenericPromise and GenericInternalFunction objects, and when exp is
 * CallXOperator every match comes back as a stream instead of only the first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

    [Serializable]
	public class PatternClosure : ClosureAtom {
  /// <summary>
  /// Chooses the clause run by apply: 3 expands, 2 matches, 1 binds two pattern variables and 0
  /// accepts a single argument; getcopy carries it over to the copy.
  /// </summary>
  public int closureid = 0;
  
  public PatternClosure (int cid,
                Environment env,
                Globals globals) : base (env) {
  			  
        	closureid = cid;
  }
  


  public Flowable ExpandSingleClause (
       Compound exp, Environment env, Globals globals) {
    // Each clause attempt starts from an empty frame; TypeSymbol is bound to the first argument,
    // and an empty argument list fails the clause.
    Frame myFrame =  PairFrame.nil ;
    if ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      myFrame = myFrame.addBinding ( new Binding ( UpgradeSymbols.TypeSymbol ,  (Flowable)  exp.car ));
      exp = ((Compound)  exp.cdr);
    } else {
      return  KStream.theEmptyStream ;
    }

     // Exactly one argument must follow the type, e.g. (T seg) passes while (T) or (T seg x) gives
     // the empty stream.
     if ( ! (( ReferenceEquals(exp,  Compound.nil) )|| 
    ( ! (ReferenceEquals(((Compound)  exp.cdr),  Compound.nil)) ))) {
      return  ExpandSegmentTerm ( exp.car , myFrame, env , globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable ExpandSegmentTerm (
       Sexp exp, Frame cframe, Environment env , Globals globals) {
    // Only a SegmentAtom argument can match; its list value is searched, with the list start as
    // the origin of the prefix.
    if ( exp is SegmentAtom ) {
      return  ExpandSegment ( ((SegmentAtom) exp).segmentValue() , cframe, env, globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable ExpandSegment (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    return  ExpandSegmentList ( exp , exp, cframe, env, globals );
  }

  public Flowable ExpandSegmentList (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    // myFrame keeps the frame without the Symbol1 binding, so the resumed search can bind a fresh
    // prefix atom of its own.
    Frame myFrame =cframe;
    Flowable evaluatedExp = null;
    // The prefix runs from iseg up to exp; on the first call exp and iseg are the same list, so it
    // starts empty.
    SegmentAtom mySegAtom =  new SegmentAtom ( iseg , exp );
    cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Symbol1 ,  (Flowable) mySegAtom ));
    
     while ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      // Tries the sequence at the current position; for (a b c) the positions are a, b and c, with
      // prefixes (), (a) and (a b).
      if ( ! (ReferenceEquals((evaluatedExp =  ExpandSequence ( exp, cframe, env , globals ))
 ,
 KStream.theEmptyStream)) ) {
        // Returning on the first success means setEnd no longer moves this call's atom; the label
        // 4 promise resumes from the next position only when later results are demanded, and
        // interleave merges them with the current ones.
        return  evaluatedExp . interleave (
				   new GenericPromise( 
					  this,
					  4,
					  exp,
					  iseg,
					  myFrame,
					  env, 
					  globals 
				   
				   )
				   );
      
      }
      
      exp = ((Compound)  exp.cdr);
      // Grows the prefix to cover the skipped element before the next position is tried.
      mySegAtom . setEnd( exp );
      
    }
    // Reached when exp is nil, where ExpandSequence gives the empty stream, so an exhausted search
    // yields no results.
    return  ExpandSequence ( exp, cframe, env , globals );
  }

  public Flowable ExpandSequence (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    if ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      // Each frame from the term match goes to call with label 3, which binds Symbol2 to the
      // elements after the matched term; nothing after the term is matched further.
      return  ExpandTerm ( exp.car , cframe, env, globals ).flatmap (
			   new GenericInternalFunction( 
				  this,
				  3,
				  ((Compound)  exp.cdr),
				  env, 
				  globals 
			   
			   )
			   );
    } else {
      return  KStream.theEmptyStream ;
    }
  }
  
  public Flowable ExpandSegmentItems (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    return  BindRestSegment ( exp , exp, cframe, env, globals );
  }

  public Flowable BindRestSegment (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    // Symbol2 covers exp to the end of the list, e.g. (c) when b matched in (a b c); the extended
    // frame itself is the result.
    return  cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Symbol2 ,  (Flowable)  new SegmentAtom ( exp ,  Compound.nil ) ));
  }

  public Flowable ExpandTerm (
       Sexp exp, Frame cframe, Environment env , Globals globals) {
    // The check result replaces exp; a non-null result is read as a compound whose cdr holds the
    // term's arguments, and a null result fails the term.
    if ( (exp =  WfeHelper.wfeFunctorCheckExpression (exp ,  (Sexp) UpgradeSymbols.VbPropMarker )) != null ) {
      return  ExpandAfterEllipsis ( ((Compound) exp).cdr , cframe, env, globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable ExpandAfterEllipsis (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    // The first argument must be equalp to PropertyNameLiteral; no arguments, or any other first
    // argument, fails the term.
    if ( ! (( ReferenceEquals(exp,  Compound.nil) ) || 
    ( ! (exp.car.equalp (  VbLiteralAtoms.PropertyNameLiteral   ) ) ))) {
      exp = ((Compound)  exp.cdr);
    } else {
      return  KStream.theEmptyStream ;
    }

    return  BindTailSegment ( exp , exp, cframe, env, globals );
  }

  public Flowable BindTailSegment (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    // Rest is bound to the arguments that follow the literal.
    return  cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Rest ,  (Flowable)  new SegmentAtom ( exp ,  Compound.nil ) ));
  }

  public Flowable ExpandResult (
        Environment env , Globals globals) {
    // Builds the argument list (type, Segment applied to Symbol1 followed by Symbol2) and applies
    // the filter function to it; with segment (a b c) and b matched, Segment receives (a c). All
    // five names are looked up in env, which apply extends with the matching frame.
    return ((Flowable) env.lookupVariable ( UpgradeSymbols.FilterExtractedDesignControlPropertyValues  ).apply ( env.lookupVariable ( UpgradeSymbols.TypeSymbol  ).crossCons ( env.lookupVariable ( UpgradeSymbols.Segment  ).apply ( env.lookupVariable ( UpgradeSymbols.Symbol1  ).crossAppend ( env.lookupVariable ( UpgradeSymbols.Symbol2  ).crossAppend ( (Flowable) Compound.nil ) ) , null , globals ).crossCons (  (Flowable) Compound.nil ) ) , null , globals ));
  }


  /// <summary>
  /// Mirrors ExpandSingleClause for closure id 2: TypeSymbol is the first argument, and exactly one
  /// segment argument must follow.
  /// </summary>
  public Flowable MatchSingleClause (
       Compound exp, Environment env , Globals globals) {
    Frame myFrame =  PairFrame.nil ;
    if ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      myFrame = myFrame.addBinding ( new Binding ( UpgradeSymbols.TypeSymbol ,  (Flowable)  exp.car ));
      exp = ((Compound)  exp.cdr);
    } else {
      return  KStream.theEmptyStream ;
    }

     if ( ! (( ReferenceEquals(exp,  Compound.nil) )|| 
    ( ! (ReferenceEquals(((Compound)  exp.cdr),  Compound.nil)) ))) {
      return  MatchSegmentTerm ( exp.car , myFrame, env , globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable MatchSegmentTerm (
       Sexp exp, Frame cframe, Environment env , Globals globals) {
    if ( exp is SegmentAtom ) {
      return  MatchSegment ( ((SegmentAtom) exp).segmentValue() , cframe, env, globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable MatchSegment (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    return  MatchSegmentList ( exp , exp, cframe, env, globals );
  }

  /// <summary>
  /// Same prefix search as ExpandSegmentList, resuming through label 1 instead of 4 and sequencing
  /// through label 0 instead of 3.
  /// </summary>
  public Flowable MatchSegmentList (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    Frame myFrame =cframe;
    Flowable evaluatedExp = null;
    SegmentAtom mySegAtom =  new SegmentAtom ( iseg , exp );
    cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Symbol1 ,  (Flowable) mySegAtom ));
    
     while ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      if ( ! (ReferenceEquals((evaluatedExp =  MatchSequence ( exp, cframe, env , globals ))
 ,
 KStream.theEmptyStream)) ) {
        return  evaluatedExp . interleave (
				   new GenericPromise( 
					  this,
					  1,
					  exp,
					  iseg,
					  myFrame,
					  env, 
					  globals 
				   
				   )
				   );
      
      }
      
      exp = ((Compound)  exp.cdr);
      mySegAtom . setEnd( exp );
      
    }
    return  MatchSequence ( exp, cframe, env , globals );
  }

  public Flowable MatchSequence (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    if ( ! (ReferenceEquals(exp,  Compound.nil)) ) {
      return  MatchTerm ( exp.car , cframe, env, globals ).flatmap (
			   new GenericInternalFunction( 
				  this,
				  0,
				  ((Compound)  exp.cdr),
				  env, 
				  globals 
			   
			   )
			   );
    } else {
      return  KStream.theEmptyStream ;
    }
  }
  
  public Flowable MatchSegmentItems (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    return  BindMatchRest ( exp , exp, cframe, env, globals );
  }

  public Flowable BindMatchRest (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    return  cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Symbol2 ,  (Flowable)  new SegmentAtom ( exp ,  Compound.nil ) ));
  }

  public Flowable MatchTerm (
       Sexp exp, Frame cframe, Environment env , Globals globals) {
    if ( (exp =  WfeHelper.wfeFunctorCheckExpression (exp ,  (Sexp) UpgradeSymbols.VbPropMarker )) != null ) {
      return  MatchAfterEllipsis ( ((Compound) exp).cdr , cframe, env, globals );
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable MatchAfterEllipsis (
       Compound exp, Frame cframe, Environment env , Globals globals) {
    // Here the first argument of the marked term must be equalp to WindowHandleName instead of
    // PropertyNameLiteral.
    if ( ! (( ReferenceEquals(exp,  Compound.nil) ) || 
    ( ! (exp.car.equalp (  VbLiteralAtoms.WindowHandleName   ) ) ))) {
      exp = ((Compound)  exp.cdr);
    } else {
      return  KStream.theEmptyStream ;
    }

    return  BindMatchTail ( exp , exp, cframe, env, globals );
  }

  public Flowable BindMatchTail (
       Compound exp,  Compound iseg, Frame cframe, Environment env , Globals globals) {
    return  cframe =  cframe.addBinding ( new Binding ( UpgradeSymbols.Rest ,  (Flowable)  new SegmentAtom ( exp ,  Compound.nil ) ));
  }

  public Flowable MatchResult (
        Environment env , Globals globals) {
    // Same construction as ExpandResult, reached through label 2 or from the first frame in apply.
    return ((Flowable) env.lookupVariable ( UpgradeSymbols.FilterExtractedDesignControlPropertyValues  ).apply ( env.lookupVariable ( UpgradeSymbols.TypeSymbol  ).crossCons ( env.lookupVariable ( UpgradeSymbols.Segment  ).apply ( env.lookupVariable ( UpgradeSymbols.Symbol1  ).crossAppend ( env.lookupVariable ( UpgradeSymbols.Symbol2  ).crossAppend ( (Flowable) Compound.nil ) ) , null , globals ).crossCons (  (Flowable) Compound.nil ) ) , null , globals ));
  }


  public Flowable BindTwoPatternVars (
       Compound exp, Environment env , Globals globals) {
    Frame myFrame =  PairFrame.nil ;
    // Exactly two arguments are required: TypeSymbol gets the first and Props the second, and the
    // frame is returned as the match result.
    if ( exp.Length() == 2 ) {
      myFrame = myFrame.addBinding ( new Binding ( UpgradeSymbols.TypeSymbol ,  (Flowable)  exp.car ));
      exp = ((Compound)  exp.cdr);
      myFrame = myFrame.addBinding ( new Binding ( UpgradeSymbols.Props ,  (Flowable)  exp.car ));
      exp = ((Compound)  exp.cdr);
      return  myFrame ;
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable LookupResult (
        Environment env , Globals globals) {
    // Clause id 1 thus yields the second argument, e.g. (T P) gives P.
    return (env.lookupVariable ( UpgradeSymbols.Props ));
  }


  public Flowable BindEmptyPattern (
       Compound exp, Environment env , Globals globals) {
    Frame myFrame =  PairFrame.nil ;
    // Matches exactly one argument of any value and binds nothing; ReturnNil then gives nil.
    if ( ! (( ReferenceEquals(exp,  Compound.nil) )|| 
    ( ! (ReferenceEquals(((Compound)  exp.cdr),  Compound.nil)) ))) {
      return  myFrame ;
    } else {
      return  KStream.theEmptyStream ;
    }
  }

  public Flowable ReturnNil (
        Environment env , Globals globals) {
    return ((Flowable)  Compound.nil );
  }


   public override Flowable  call (int label, object[] state, Sexp arg)
  {
     Flowable temp = null;
     switch ( label )
       {
         // Labels 5 and 2 receive each matched frame from the flatmap in apply as the head of arg;
         // the adjoined environment passes through the static InternalFunction.addjoinresult,
         // which every caller shares and each call overwrites.
         case 5: InternalFunction.addjoinresult = (env.adjoin ( ((Frame) arg.getHead() ) ));
	   temp = ExpandResult  ( InternalFunction.addjoinresult, (Globals) state[0] );
	       break;
	 // Label 4 resumes the expand search one element past the saved position, reusing the segment
	 // start, the prefix-free frame, the environment and the globals given to the promise.
	 case 4: temp = ExpandSegmentList ( ((Compound)state[0]).cdr , (Compound) state[1], (Frame) state[2], (Environment) state[3] ,(Globals) state[4] );
	       break;
         // Label 3 takes the rest of the sequence from state and the frame produced by the term
         // match as arg.
         case 3: temp =  ExpandSegmentItems ( (Compound) state[0] , (Frame) arg , (Environment) state[1], (Globals) state[2] );
	       break;
         case 2: InternalFunction.addjoinresult = (env.adjoin ( ((Frame) arg.getHead() ) ));
	   temp = MatchResult  ( InternalFunction.addjoinresult, (Globals) state[0] );
	       break;
         case 1: temp = MatchSegmentList ( ((Compound)state[0]).cdr , (Compound) state[1], (Frame) state[2], (Environment) state[3] ,(Globals) state[4] );
	       break;
         case 0: temp =  MatchSegmentItems ( (Compound) state[0] , (Frame) arg , (Environment) state[1], (Globals) state[2] );
	       break;
       }
     return temp;
   }


  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
    Flowable result = null;
    Flowable body = null;
    switch (closureid) {
      case 3:  body = ExpandSingleClause ( args, env, globals );
	 // A non-empty body means the clause matched.
	 if ( ! (ReferenceEquals(body,  KStream.theEmptyStream)) ) {
	
	 // For an ordinary call only the first matching frame builds the result; with CallXOperator
	 // every frame is mapped through label 5, so all matches come back as a stream.
	 if ( ! (ReferenceEquals(exp,  UpgradeSymbols.CallXOperator)) ) {
                 result = ExpandResult ( env.adjoin ((Frame) body.getHead ()) , globals );
	 } else {
              result = body.flatmap (new GenericInternalFunction( 
				  this,
				  5,
				  globals 
			       )
			   );
              }
	 
	 }
	 break;

      case 2:  body = MatchSingleClause ( args, env, globals );
	 if ( ! (ReferenceEquals(body,  KStream.theEmptyStream)) ) {
	
	 if ( ! (ReferenceEquals(exp,  UpgradeSymbols.CallXOperator)) ) {
                 result = MatchResult ( env.adjoin ((Frame) body.getHead ()) , globals );
	 } else {
              result = body.flatmap (new GenericInternalFunction( 
				  this,
				  2,
				  globals 
			       )
			   );
              }
	 
	 }
	 break;

      case 1:   body = BindTwoPatternVars (  args, env, globals );
	 if ( ! (ReferenceEquals(body,  KStream.theEmptyStream)) ) {
	   // Clauses 1 and 0 use only the first frame, whatever exp is.
	   result = LookupResult ( env.adjoin ((Frame) body.getHead ()) , globals );
                  }	 break;
      case 0:    body = BindEmptyPattern (  args, env, globals );
	 if ( ! (ReferenceEquals(body,  KStream.theEmptyStream)) ) {
	   result = ReturnNil ( env.adjoin ((Frame) body.getHead ()) , globals );
                  }	 break;
      default: break;
    }
    
    // When the clause fails, CallXOperator gets an empty stream, a SymbolAtom exp is returned
    // unchanged, and any other exp raises OutOfTheLanguageException.
    if ( ReferenceEquals(body, KStream.theEmptyStream) ) {
      if ( ReferenceEquals(exp, UpgradeSymbols.CallXOperator) ) {
	result = KStream.theEmptyStream;
      } else if ( exp is SymbolAtom ) {
	result = exp;
      } else {
	throw new OutOfTheLanguageException(exp);
      }
    }

    return result;
  }

  public override ClosureAtom getcopy (Environment env) {
    // The copy keeps closureid but is bound to the given environment.
    return new PatternClosure (closureid,
                   env, (Globals) null);
  }
}
}
