/*
 * Matches an argument list against one of four fixed shapes, chosen by closureid in apply, and on
 * success builds a result from the bindings through the functions bound to SegmentSymbol and
 * SetPropertyMarkerSymbol in the environment. Matching is a chain of small methods, each checking
 * one piece of the shape and passing the remaining list and a growing Frame to the next. Each link
 * returns either the frame itself as the Flowable result or KStream.theEmptyStream for failure.
 * Segment variables are bound to a SegmentAtom whose end is moved in place as items are consumed.
 * When a match yields several frames, or a later split must be tried, the search is suspended as a
 * GenericInternalFunction or GenericPromise carrying a label and a state array, which flatmap or
 * interleave later hands back to call, so every label and state layout written at a suspension
 * must agree with its case in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
/// <summary>
/// Closure over an environment whose closureid (0 to 3) selects the rule apply runs. It is also its
/// own continuation target: each suspension passes this with a numeric label, and call resumes the
/// match from that label.
/// </summary>
[Serializable]
public class MatchClosure : ClosureAtom {
   /// <summary>
   /// Entry of rule 3. It matches the first argument as a MethodMarkerSymbol form starting from the
   /// empty frame PairFrame.nil. Then, for every frame that match produces, flatmap resumes at
   /// label 18, which requires the remaining arguments to be exactly one empty SeqSymbol form. An
   /// empty argument list fails at once.
   /// </summary>
   public Flowable MatchAllPatterns( Compound exp , Environment env , Globals globals ) {
      Frame framePrimitive = PairFrame.nil;
      if (!(exp == Compound.nil)) 
      {
         Flowable expPrimitive = MatchTaggedPair( exp.car , framePrimitive, env, globals );
         // Label 18 in call reads state[0] as the remaining arguments, state[1] as env and
         // state[2] as globals, and receives each frame from the first argument's match as arg.
         long closureIdPrimitive = 18L;
         object[] statePrimitive = new object[] { exp.cdr , env , globals  };
      
         return expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on a list of exactly one item. The condition rejects nil and any list whose cdr
   /// is not nil. Example: (x) passes x on, while () and (x y) both give theEmptyStream, so rule 3
   /// takes exactly two arguments.
   /// </summary>
   public Flowable MatchPatternList( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( !( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) ) ) 
      {
         return MatchTaggedRest( exp.car , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// exp is replaced by what WfeHelper.wfeFunctorCheckExpression returns for SeqSymbol, and a null
   /// result fails the match. On success the cast result's cdr, the items after its head, must be
   /// empty.
   /// </summary>
   public Flowable MatchTaggedRest( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.SeqSymbol ) ) != null ) 
      {
         return MatchEndOfList( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Nothing may follow the head of the SeqSymbol form. The frame is returned unchanged as the
   /// single result, so this step adds no binding.
   /// </summary>
   public Flowable MatchEndOfList( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Checks the first argument of rule 3 against MethodMarkerSymbol with the same helper. Only the
   /// items after the head are matched further.
   /// </summary>
   public Flowable MatchTaggedPair( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.MethodMarkerSymbol ) ) != null ) 
      {
         return MatchTripleWithSegment( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Consumes the form's items in a fixed order: the first two are skipped without a binding, the
   /// third is bound to ArgsSymbol, and the rest go to the segment stages. A list shorter than
   /// three items fails. Example: items (a b c d e) bind Args to c and continue with (d e).
   /// </summary>
   public Flowable MatchTripleWithSegment( Compound exp , Frame cframe , Environment env , Globals globals ) {
      bool boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         // First item is stepped over; nothing in the frame records it.
         exp = ( exp ).cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         // Second item is stepped over as well.
         exp = ( exp ).cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         // The frame returned by addBinding replaces cframe, so every later stage sees the Args
         // binding.
         cframe = cframe.addBinding( new Binding( SymbolRegistry.ArgsSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      // The same list is passed as both the remaining items and the segment start iseg, so the
      // Attributes segment begins at this position.
      return MatchSegmentPrefix( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Binds AttributesSymbol to a segment starting at iseg and greedily extends it over items
   /// accepted by MatchSubpattern, which are AttributeListMarker forms. The SegmentAtom is bound
   /// before the loop and its end is moved with setEnd after each accepted item, so the bound value
   /// grows in place. When an item fails or the list runs out, the rest goes to MatchSegmentEnd
   /// with the frame that holds the Attributes binding.
   /// </summary>
   public Flowable MatchSegmentPrefix( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      // cframePrimitive holds the frame without the Attributes binding. Items are matched against
      // it, so an AttSymbol binding made by one item constrains the following items.
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttributesSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         // An item is accepted when its match result is anything other than theEmptyStream.
         if ((exp2 = MatchSubpattern( ( exp ).car , cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            // Advances past the accepted item before choosing how to continue, so a resumed scan
            // starts after it.
            exp = exp.cdr;
            // With exactly one result, the frame is taken directly from the head and the loop
            // continues without suspending.
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 17L;
               // With several results, label 17 resumes this method once per frame. It keeps the
               // original iseg, so each resumed scan rebuilds the Attributes segment from the same
               // start up to the current exp.
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            // The first item that does not match ends the segment and, with the items after it,
            // becomes the input of the Imps stage. Example: ((AttributeListMarker p)
            // (ImplementsMarker q) s) ends the segment after the first item.
            return MatchSegmentEnd(exp, cframe, env, globals);
         
         }
         // Setting the end after the cdr step keeps the segment covering exactly the accepted
         // items. With none accepted, start and end are the same cell and the segment is empty.
         segmentPrimitive.setEnd(exp);
      }
      // Reached when every item joined the segment. MatchSegmentEnd then gets nil, and the Stmt
      // binding later fails for lack of an item.
      return MatchSegmentEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// One element of the Attributes segment of rule 3 must pass MatchNamedTail.
   /// </summary>
   public Flowable MatchSubpattern( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchNamedTail( exp , cframe , env , globals );
   }


   /// <summary>
   /// Starts the Imps segment at the current position by passing exp as both the cursor and the
   /// segment start.
   /// </summary>
   public Flowable MatchSegmentEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      return MatchSegmentRepeat( exp , exp , cframe , env , globals );
   }


   /// <summary>
   /// Same greedy scan as MatchSegmentPrefix, but it binds ImpsSymbol and accepts ImplementsMarker
   /// forms through MatchRepeatedItem. Several results for one item resume at label 16. The first
   /// non-matching item, or the list end, goes to MatchSingleBinding.
   /// </summary>
   public Flowable MatchSegmentRepeat( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      // Items are matched against the frame without the Imps binding, so an ImpSymbol binding from
      // one ImplementsMarker form carries over to the next.
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpsSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         if ((exp2 = MatchRepeatedItem(exp.car, cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            exp = exp.cdr;
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 16L;
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               // Label 16 reads state in the order exp, iseg, env, globals, and takes the frame
               // from arg.
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            // The stop point must still hold an item for Stmt, otherwise MatchSingleBinding fails
            // the whole rule.
            return MatchSingleBinding(exp, cframe, env, globals);
         
         }
         // Keeps the Imps segment ending just before the next unexamined item.
         segmentPrimitive.setEnd(exp);
      }
      return MatchSingleBinding( exp , cframe , env , globals );
   }


   /// <summary>
   /// One element of the Imps segment of rule 3 must pass MatchTaggedRemainder.
   /// </summary>
   public Flowable MatchRepeatedItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchTaggedRemainder( exp , cframe , env , globals );
   }


   /// <summary>
   /// Binds StmtSymbol to the first item after the two segments. If no item is left, the rule
   /// fails. Example: remaining (s m1 m2) binds Stmt to s and leaves (m1 m2).
   /// </summary>
   public Flowable MatchSingleBinding( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp != Compound.nil ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.StmtSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
      // The rest after Stmt is passed on as the final segment.
      return BindRemainingSegment( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Binds ModifiersSymbol to a segment from exp to Compound.nil, taking every remaining item,
   /// possibly none. This step has no failing path, and its frame is the result of the whole shape.
   /// </summary>
   public Flowable BindRemainingSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      return cframe = cframe.addBinding( new Binding( SymbolRegistry.ModifiersSymbol ,

    new SegmentAtom( exp , Compound.nil) ) );
   }


   /// <summary>
   /// Checks an Imps element against ImplementsMarkerSymbol. Its items after the head decide the
   /// ImpSymbol binding.
   /// </summary>
   public Flowable MatchTaggedRemainder( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.ImplementsMarkerSymbol ) ) != null ) 
      {
         return MatchOptionalGroup( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// The first ImplementsMarker form in a frame binds ImpSymbol to its whole item list. Later
   /// forms find ImpSymbol bound and must repeat those items exactly. Example: (ImplementsMarker a
   /// b) twice matches, while a following (ImplementsMarker a) fails and so ends the Imps segment.
   /// </summary>
   public Flowable MatchOptionalGroup( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.ImpSymbol ) != null ) 
      {
         return MatchBoundSegment( exp , cframe, env, globals );
      }
      else
      {
         return MatchInterleavedSegment(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds ImpSymbol to a segment from iseg and walks the items. CheckEmptyEnd accepts only an
   /// empty list, so inside the loop each position fails and the end moves on. At the list end the
   /// final check succeeds with the segment covering every item. Example: items (a b) end with the
   /// segment spanning a and b.
   /// </summary>
   public Flowable MatchInterleavedSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      // The atom is bound before its end is known; the setEnd calls below fix its extent inside
      // the frame already built.
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckEmptyEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 15L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // If the end check yields frames, they are interleaved with a promise at label 15.
               // That promise restarts one item further on from framePrimitive, the frame without
               // this ImpSymbol binding.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckEmptyEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Compares the items with the segment already bound to ImpSymbol, pairing them from the segment
   /// start with equalp. Too few items or any unequal pair fails. CheckBoundSegmentEnd then
   /// requires nothing left over, so the lengths must match exactly. A binding that is not a
   /// SegmentAtom throws.
   /// </summary>
   public Flowable MatchBoundSegment( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.ImpSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // Start and end are compared by reference, so the loop stops at the exact end cell recorded
      // by setEnd rather than at a cell that merely holds equal content.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Any items beyond the bound segment's length make this fail.
      return CheckBoundSegmentEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Final check after a bound ImpSymbol comparison. Surplus items give theEmptyStream.
   /// </summary>
   public Flowable CheckBoundSegmentEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil. Inside MatchInterleavedSegment's loop this means only the final call
   /// can return the frame.
   /// </summary>
   public Flowable CheckEmptyEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Checks an Attributes element of rule 3 against AttributeListMarkerSymbol and passes its items
   /// to MatchCheckedSegment.
   /// </summary>
   public Flowable MatchNamedTail( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.AttributeListMarkerSymbol ) ) != null ) 
      {
         return MatchCheckedSegment( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Works like MatchOptionalGroup but on AttSymbol. The first AttributeListMarker form binds Att
   /// to its items, and later forms must equal them item by item.
   /// </summary>
   public Flowable MatchCheckedSegment( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.AttSymbol ) != null ) 
      {
         return MatchBoundSegmentItems( exp , cframe, env, globals );
      }
      else
      {
         return MatchSegmentInterleave(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds AttSymbol to a segment from iseg. CheckNilTail accepts only an empty list, so the loop
   /// runs the end to the list end and the last check returns the frame with Att covering every
   /// item. Any interleaved continuation is labelled 14 and restarts one item further from
   /// framePrimitive.
   /// </summary>
   public Flowable MatchSegmentInterleave( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckNilTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 14L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 14 receives exp, iseg, framePrimitive, env and globals and resumes from
               // exp.cdr. The arg passed by interleave is not used.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckNilTail( exp , cframe , env , globals );
   }


   /// <summary>
   /// Requires the AttributeListMarker items to equal, one by one with equalp, those of the segment
   /// bound to AttSymbol, with the same count. Example: bound (x y) accepts (x y) and rejects (x),
   /// (x z) and (x y z).
   /// </summary>
   public Flowable MatchBoundSegmentItems( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.AttSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // Walks the bound segment by cell identity until its recorded end.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Checks that no extra items follow the compared ones.
      return CheckBoundTail( exp , cframe , env , globals );
   }


   /// <summary>
   /// Accepts only when the items were used up exactly by the bound Att segment.
   /// </summary>
   public Flowable CheckBoundTail( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil, so the Att segment built in MatchSegmentInterleave ends at the list
   /// end.
   /// </summary>
   public Flowable CheckNilTail( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Builds rule 3's output from the environment adjoined with the match frame. The argument list
   /// is Args, then the items of Attributes, then Stmt. That list goes to the function bound to
   /// SetPropertyMarkerSymbol, and its result, as a one-element list, goes to the function bound to
   /// SegmentSymbol, with null as the expression argument. Example: Args a, Attributes (p q) and
   /// Stmt s give (a p q s).
   /// </summary>
   public Flowable ApplyTemplateBindings( Environment env , Globals globals ) {
      return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
   }


   /// <summary>
   /// Entry of rule 2. The first argument must be an empty SeqSymbol form, matched from
   /// PairFrame.nil. Each resulting frame resumes at label 12, which matches the one remaining
   /// argument as a SeqSymbol form holding a prefix and a final MethodMarker form. An empty list
   /// fails.
   /// </summary>
   public Flowable MatchTopLevelList( Compound exp , Environment env , Globals globals ) {
      Frame framePrimitive = PairFrame.nil;
      if (!(exp == Compound.nil)) 
      {
         Flowable expPrimitive = MatchLeadItem( exp.car , framePrimitive, env, globals );
         long closureIdPrimitive = 12L;
         // Label 12 reads the remaining arguments, env and globals from state and takes the frame
         // from arg.
         object[] statePrimitive = new object[] { exp.cdr , env , globals  };
      
         return expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Rule 2 also takes exactly two arguments: this step rejects nil and anything with more than
   /// one remaining item.
   /// </summary>
   public Flowable MatchListHead( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( !( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) ) ) 
      {
         return MatchHeadExpression( exp.car , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// The second argument of rule 2 must pass the SeqSymbol check, and its items go to the segment
   /// search.
   /// </summary>
   public Flowable MatchHeadExpression( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.SeqSymbol ) ) != null ) 
      {
         return MatchTailSegments( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Starts the EwisLet prefix search at the first item of the SeqSymbol form.
   /// </summary>
   public Flowable MatchTailSegments( Compound exp , Frame cframe , Environment env , Globals globals ) {
      return MatchSegmentFrom(exp, exp, cframe, env, globals);
   }


   /// <summary>
   /// Splits the SeqSymbol items into a prefix, bound to EwisLetSymbol as a segment, and a last
   /// part that must be exactly one MethodMarker form. Each position is tried in order. The first
   /// success is interleaved with a label 11 promise that resumes one item further. Example: (x y
   /// (MethodMarker ...)) fails at x and at y, then succeeds with EwisLet covering x and y.
   /// </summary>
   public Flowable MatchSegmentFrom( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      // framePrimitive keeps the frame before the EwisLet binding, so a resumed search binds a
      // fresh segment rather than stacking a second one.
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.EwisLetSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         // The tail is tried with the frame that already holds the segment, so its end as set so
         // far is the split point.
         if ((flowablePrimitive = MatchTailPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 11L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 11 resumes with state[0].cdr, so the next split moves one item from the
               // tail into the prefix.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         // Moves the prefix end past the item that just failed as a tail.
         segmentPrimitive.setEnd(exp);
      }
      // Reached only when no position inside the loop matched. MatchTailPair needs one item, so an
      // empty list fails here.
      return MatchTailPair( exp , cframe , env , globals );
   }


   /// <summary>
   /// The tail of the split must be a single item, and that item must be a MethodMarker form.
   /// </summary>
   public Flowable MatchTailPair( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( !( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) ) ) 
      {
         return MatchTaggedHead( exp.car , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Checks the last item of the SeqSymbol form against MethodMarkerSymbol and binds its leading
   /// fields.
   /// </summary>
   public Flowable MatchTaggedHead( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.MethodMarkerSymbol ) ) != null ) 
      {
         return MatchThreeBindings( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Binds NameSymbol, TypeSymbol and ArgsSymbol from the first three items in that order. Fewer
   /// than three items fails the split. Example: (n t a r1 r2) binds Name n, Type t and Args a, and
   /// continues with (r1 r2).
   /// </summary>
   public Flowable MatchThreeBindings( Compound exp , Frame cframe , Environment env , Globals globals ) {
      bool boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.NameSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.TypeSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.ArgsSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      // The items after the three fields start the Attributes segment.
      return MatchTripleSegments( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Greedy Attributes segment for rule 2, accepting AttributeListMarker forms through
   /// MatchLeadingItem. Several results for one item resume at label 10. The first mismatch or the
   /// list end hands over to the Imps stage with the frame holding the Attributes binding.
   /// </summary>
   public Flowable MatchTripleSegments( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttributesSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         // Items are matched against the frame without the Attributes binding, so an AttSymbol
         // binding passes from one item to the next.
         if ((exp2 = MatchLeadingItem(exp.car, cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            exp = exp.cdr;
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               // A single result becomes the frame for matching the next item.
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 10L;
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               // Label 10 resumes with the position after the accepted item and the original iseg.
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            // The item that stopped the segment is left for the Imps stage.
            return MatchRemainingItems(exp, cframe, env, globals);
         
         }
         // The end moves only past accepted items.
         segmentPrimitive.setEnd(exp);
      }
      return MatchRemainingItems( exp , cframe , env , globals );
   }


   /// <summary>
   /// Elements of rule 2's Attributes segment must pass MatchPlainElement.
   /// </summary>
   public Flowable MatchLeadingItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchPlainElement( exp , cframe , env , globals );
   }


   /// <summary>
   /// Starts the Imps segment of rule 2 at the current position.
   /// </summary>
   public Flowable MatchRemainingItems( Compound exp , Frame cframe , Environment env , Globals globals ) {
      return MatchRepeatingSegment( exp , exp , cframe , env , globals );
   }


   /// <summary>
   /// Greedy Imps segment for rule 2, accepting ImplementsMarker forms through
   /// MatchRepeatedElement. Several results resume at label 9. The stop point goes to BindTailItem,
   /// which needs at least one item for Stmt.
   /// </summary>
   public Flowable MatchRepeatingSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpsSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         // Item matches run against the frame without the Imps binding, carrying ImpSymbol from
         // item to item.
         if ((exp2 = MatchRepeatedElement(exp.car, cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            exp = exp.cdr;
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 9L;
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               // Label 9 reads exp, iseg, env and globals from state and takes the frame from arg.
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            return BindTailItem(exp, cframe, env, globals);
         
         }
         // Keeps the Imps segment ending at the next unexamined item.
         segmentPrimitive.setEnd(exp);
      }
      return BindTailItem( exp , cframe , env , globals );
   }


   /// <summary>
   /// Elements of rule 2's Imps segment must pass MatchTaggedElement.
   /// </summary>
   public Flowable MatchRepeatedElement( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchTaggedElement( exp , cframe , env , globals );
   }


   /// <summary>
   /// Binds StmtSymbol to the item after both segments, and fails if none remains.
   /// </summary>
   public Flowable BindTailItem( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp != Compound.nil ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.StmtSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
      return BindTrailingSegment( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Binds ModifiersSymbol to all items from exp to the list end. It has no failing path, and its
   /// frame completes one match of rule 2.
   /// </summary>
   public Flowable BindTrailingSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      return cframe = cframe.addBinding( new Binding( SymbolRegistry.ModifiersSymbol ,

    new SegmentAtom( exp , Compound.nil) ) );
   }


   /// <summary>
   /// Checks an Imps element of rule 2 against ImplementsMarkerSymbol.
   /// </summary>
   public Flowable MatchTaggedElement( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.ImplementsMarkerSymbol ) ) != null ) 
      {
         return MatchElementCheck( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// First ImplementsMarker form binds ImpSymbol, and later ones must repeat its items. The choice
   /// depends only on whether ImpSymbol is already in the frame.
   /// </summary>
   public Flowable MatchElementCheck( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.ImpSymbol ) != null ) 
      {
         return MatchBoundItems( exp , cframe, env, globals );
      }
      else
      {
         return MatchBoundRepeat(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds ImpSymbol to a segment from iseg. Since CheckRepeatNil succeeds only on nil, the loop
   /// advances the end to the list end and the last check returns the frame with ImpSymbol over all
   /// items. Any interleaved continuation is labelled 8.
   /// </summary>
   public Flowable MatchBoundRepeat( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckRepeatNil(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 8L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 8 restarts one item further, from framePrimitive, the frame before this
               // ImpSymbol binding.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckRepeatNil( exp , cframe , env , globals );
   }


   /// <summary>
   /// Compares the items with the ImpSymbol segment already bound, pair by pair with equalp,
   /// requiring the same length. A non-SegmentAtom binding throws.
   /// </summary>
   public Flowable MatchBoundItems( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.ImpSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // The loop ends only when the cursor reaches the very end cell stored in the segment.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Extra items beyond the bound segment make the element fail.
      return CheckBoundRepeatEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Accepts only if the compared items used up the list.
   /// </summary>
   public Flowable CheckBoundRepeatEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil, which lets MatchBoundRepeat's last call return its frame.
   /// </summary>
   public Flowable CheckRepeatNil( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Checks an Attributes element of rule 2 against AttributeListMarkerSymbol.
   /// </summary>
   public Flowable MatchPlainElement( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.AttributeListMarkerSymbol ) ) != null ) 
      {
         return MatchPlainTail( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// First AttributeListMarker form binds AttSymbol to its items, and later ones in the same frame
   /// chain must equal them.
   /// </summary>
   public Flowable MatchPlainTail( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.AttSymbol ) != null ) 
      {
         return MatchBoundTail( exp , cframe, env, globals );
      }
      else
      {
         return MatchSegmentTail(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds AttSymbol to a segment from iseg and walks to the list end, because CheckListEnd
   /// accepts only nil. The resulting frame binds Att to every item. Any interleaved continuation
   /// uses label 7.
   /// </summary>
   public Flowable MatchSegmentTail( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckListEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 7L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 7 retries one item further from framePrimitive, the frame without this
               // AttSymbol binding.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckListEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Compares the items with the bound AttSymbol segment using equalp, requiring equal length. A
   /// binding that is not a SegmentAtom throws.
   /// </summary>
   public Flowable MatchBoundTail( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.AttSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // Cell identity, not content, stops this walk at the segment's recorded end.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Only an exact-length match reaches a result.
      return CheckTailEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Accepts only when no items remain after the bound Att segment.
   /// </summary>
   public Flowable CheckTailEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil, marking the list end in MatchSegmentTail.
   /// </summary>
   public Flowable CheckListEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// The first argument of rule 2 must pass the SeqSymbol check with no items after its head.
   /// </summary>
   public Flowable MatchLeadItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.SeqSymbol ) ) != null ) 
      {
         return CheckLeadEnd( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Any item inside that first SeqSymbol form fails rule 2.
   /// </summary>
   public Flowable CheckLeadEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Output of rule 2, computed the same way as ApplyTemplateBindings from Args, Attributes and
   /// Stmt in the adjoined environment.
   /// </summary>
   public Flowable ApplyRemainderTemplate( Environment env , Globals globals ) {
      return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
   }


   /// <summary>
   /// Entry of rule 1. The first argument must be an empty SeqSymbol form, matched from
   /// PairFrame.nil. Each frame resumes at label 5, which requires exactly one more argument that
   /// is a MethodMarker form.
   /// </summary>
   public Flowable MatchTopSegments( Compound exp , Environment env , Globals globals ) {
      Frame framePrimitive = PairFrame.nil;
      if (!(exp == Compound.nil)) 
      {
         Flowable expPrimitive = MatchFourthItem( exp.car , framePrimitive, env, globals );
         long closureIdPrimitive = 5L;
         // Label 5 reads the remaining arguments, env and globals from state and takes the frame
         // from arg.
         object[] statePrimitive = new object[] { exp.cdr , env , globals  };
      
         return expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Rule 1 takes exactly two arguments; more or fewer fail here.
   /// </summary>
   public Flowable MatchLastHead( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( !( ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) ) ) 
      {
         return MatchLastElement( exp.car , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// The second argument of rule 1 must pass the MethodMarkerSymbol check. Unlike rule 2, it is
   /// not wrapped in a SeqSymbol form.
   /// </summary>
   public Flowable MatchLastElement( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.MethodMarkerSymbol ) ) != null ) 
      {
         return MatchThreeItems( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Binds Name, Type and Args from the first three items, failing on a shorter list. Example: (n
   /// t a) binds all three and leaves nil, so both segments are empty and the Stmt step fails.
   /// </summary>
   public Flowable MatchThreeItems( Compound exp , Frame cframe , Environment env , Globals globals ) {
      bool boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.NameSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.TypeSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      boolPrimitive = exp == Compound.nil;
      if( !boolPrimitive ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.ArgsSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      // The items after the three fields start the Attributes segment.
      return MatchThreeSegments( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Greedy Attributes segment for rule 1, accepting AttributeListMarker forms through
   /// MatchFirstItem. Several results resume at label 4. The stop point goes to the Imps stage with
   /// the frame holding the Attributes binding.
   /// </summary>
   public Flowable MatchThreeSegments( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttributesSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         // Items are matched against the frame without the Attributes binding, so the AttSymbol
         // binding links consecutive items.
         if ((exp2 = MatchFirstItem(exp.car, cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            exp = exp.cdr;
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 4L;
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               // Label 4 rebuilds the segment from the original iseg up to the current exp for
               // each frame.
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            // The first non-matching item starts the Imps stage.
            return MatchFirstRemainder(exp, cframe, env, globals);
         
         }
         // The segment covers only items already accepted.
         segmentPrimitive.setEnd(exp);
      }
      return MatchFirstRemainder( exp , cframe , env , globals );
   }


   /// <summary>
   /// Elements of rule 1's Attributes segment must pass MatchThirdItem.
   /// </summary>
   public Flowable MatchFirstItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchThirdItem( exp , cframe , env , globals );
   }


   /// <summary>
   /// Starts the Imps segment of rule 1 at the current position.
   /// </summary>
   public Flowable MatchFirstRemainder( Compound exp , Frame cframe , Environment env , Globals globals ) {
      return MatchFirstSegment( exp , exp , cframe , env , globals );
   }


   /// <summary>
   /// Greedy Imps segment for rule 1, accepting ImplementsMarker forms through MatchSecondItem.
   /// Several results resume at label 3. The stop point goes to MatchSecondRemainder.
   /// </summary>
   public Flowable MatchFirstSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Flowable exp2 = null;
      Frame cframePrimitive = cframe;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpsSymbol , segmentPrimitive ) );
   
      bool boolPrimitive;
      while( exp != Compound.nil )
      {
         // Matches against the frame without the Imps binding, carrying ImpSymbol between items.
         if ((exp2 = MatchSecondItem(exp.car, cframePrimitive, env, globals)) != KStream.theEmptyStream)
         {
            exp = exp.cdr;
            boolPrimitive = !exp2.isSingletonStream();
            if(!boolPrimitive)
            {
               cframePrimitive = ( Frame )exp2.getHead();
            }
            else
            {
               long closureIdPrimitive = 3L;
               object[] statePrimitive = new object[] { exp, iseg, env, globals  };
            
               // Label 3 reads exp, iseg, env and globals and takes the frame from arg.
               return exp2.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
            
            }
         }
         else
         {
            // The stop point must still hold the Stmt item.
            return MatchSecondRemainder(exp, cframe, env, globals);
         
         }
         // The end moves only past accepted items.
         segmentPrimitive.setEnd(exp);
      }
      return MatchSecondRemainder( exp , cframe , env , globals );
   }


   /// <summary>
   /// Elements of rule 1's Imps segment must pass MatchTaggedSecond.
   /// </summary>
   public Flowable MatchSecondItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      return MatchTaggedSecond( exp , cframe , env , globals );
   }


   /// <summary>
   /// Binds StmtSymbol to the next item, failing when none is left.
   /// </summary>
   public Flowable MatchSecondRemainder( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp != Compound.nil ) 
      {
         cframe = cframe.addBinding( new Binding( SymbolRegistry.StmtSymbol , ( exp ).car ) );
         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
      return MatchSecondSegment( exp , exp , cframe, env, globals);
   }


   /// <summary>
   /// Binds ModifiersSymbol to all remaining items, possibly none, completing one match of rule 1.
   /// </summary>
   public Flowable MatchSecondSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      return cframe = cframe.addBinding( new Binding( SymbolRegistry.ModifiersSymbol ,

    new SegmentAtom( exp , Compound.nil) ) );
   }


   /// <summary>
   /// Checks an Imps element of rule 1 against ImplementsMarkerSymbol.
   /// </summary>
   public Flowable MatchTaggedSecond( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.ImplementsMarkerSymbol ) ) != null ) 
      {
         return MatchSecondCheck( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Branches on whether ImpSymbol is already bound: the first form binds it, and later forms are
   /// compared with it.
   /// </summary>
   public Flowable MatchSecondCheck( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.ImpSymbol ) != null ) 
      {
         return MatchSecondBound( exp , cframe, env, globals );
      }
      else
      {
         return MatchSecondInterleave(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds ImpSymbol to a segment from iseg. CheckSecondNil succeeds only on nil, so the end
   /// advances to the list end and the final check returns the frame. Any interleaved continuation
   /// uses label 2.
   /// </summary>
   public Flowable MatchSecondInterleave( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.ImpSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckSecondNil(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 2L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 2 resumes at state[0].cdr from framePrimitive, the frame before this
               // ImpSymbol binding.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckSecondNil( exp , cframe , env , globals );
   }


   /// <summary>
   /// Compares the items with the bound ImpSymbol segment using equalp, requiring equal length. A
   /// non-SegmentAtom binding throws.
   /// </summary>
   public Flowable MatchSecondBound( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.ImpSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // Stops at the exact end cell stored in the segment.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Leftover items fail the element.
      return CheckSecondEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Accepts only when the bound comparison used up every item.
   /// </summary>
   public Flowable CheckSecondEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil, closing MatchSecondInterleave's scan.
   /// </summary>
   public Flowable CheckSecondNil( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Checks an Attributes element of rule 1 against AttributeListMarkerSymbol.
   /// </summary>
   public Flowable MatchThirdItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.AttributeListMarkerSymbol ) ) != null ) 
      {
         return MatchThirdCheck( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// First AttributeListMarker form binds AttSymbol, and later ones must repeat its items exactly.
   /// </summary>
   public Flowable MatchThirdCheck( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( cframe.getValue( SymbolRegistry.AttSymbol ) != null ) 
      {
         return MatchThirdBound( exp , cframe, env, globals );
      }
      else
      {
         return MatchThirdInterleave(exp, exp, cframe, env, globals);
      
      }
   }


   /// <summary>
   /// Binds AttSymbol to a segment from iseg and runs its end to the list end, since CheckThirdEnd
   /// accepts only nil. Any interleaved continuation uses label 1.
   /// </summary>
   public Flowable MatchThirdInterleave( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      Frame framePrimitive = cframe;
      Flowable flowablePrimitive = null;
      SegmentAtom segmentPrimitive = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding( new Binding( SymbolRegistry.AttSymbol , segmentPrimitive ) );
   
      while( exp != Compound.nil )
      {
         if ((flowablePrimitive = CheckThirdEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
          long closureIdPrimitive = 1L;
               object[] statePrimitive = new object[] { exp, iseg, framePrimitive, env, globals  };
            
               // Label 1 retries one item further from framePrimitive, the frame before this
               // AttSymbol binding.
               return flowablePrimitive.interleave( new GenericPromise(this, (int) closureIdPrimitive, statePrimitive));
         }
         exp = exp.cdr;
         segmentPrimitive.setEnd(exp);
      }
      return CheckThirdEnd( exp , cframe , env , globals );
   }


   /// <summary>
   /// Compares the items with the bound AttSymbol segment using equalp, requiring equal length. A
   /// binding that is not a SegmentAtom throws.
   /// </summary>
   public Flowable MatchThirdBound( Compound exp , Frame cframe , Environment env , Globals globals ) {
      Compound endPrimitive = null;
      Compound startPrimitive = null;
      Sexp sexpPrimitive = cframe.getBinding( SymbolRegistry.AttSymbol ).firstValue();
      if( sexpPrimitive is SegmentAtom ) 
      {
         SegmentAtom segmentatomSexp = (SegmentAtom) sexpPrimitive;
      
         endPrimitive = segmentatomSexp.getEnd();
         startPrimitive = segmentatomSexp.getStart();
      }
      else
      {
         throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      
      }
   
      // The cursor is compared with the end cell by reference.
      while( startPrimitive != endPrimitive )
      {
         if( exp != Compound.nil )
         { ; 
            
            if( !( exp.car.equalp( startPrimitive.car ) ) ) {
               return KStream.theEmptyStream;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         
         }
         startPrimitive = startPrimitive.cdr;
         exp = exp.cdr;
      }
      // Surplus items beyond the bound segment fail.
      return CheckThirdNil( exp , cframe , env , globals );
   }


   /// <summary>
   /// Accepts only when no items remain after the compared ones.
   /// </summary>
   public Flowable CheckThirdNil( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Succeeds only on nil, ending MatchThirdInterleave's walk.
   /// </summary>
   public Flowable CheckThirdEnd( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// The first argument of rule 1 must pass the SeqSymbol check with nothing after its head.
   /// </summary>
   public Flowable MatchFourthItem( Sexp exp , Frame cframe , Environment env , Globals globals ) {
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.SeqSymbol ) ) != null ) 
      {
         return CheckFourthNil( ( (Compound) exp ).cdr , cframe, env, globals );
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Any item inside that SeqSymbol form fails rule 1.
   /// </summary>
   public Flowable CheckFourthNil( Compound exp , Frame cframe , Environment env , Globals globals ) {
      if( exp == Compound.nil ) 
      {
         return cframe;
      }
      else
      {
         return KStream.theEmptyStream;
      
      }
   }


   /// <summary>
   /// Output of rule 1, built from Args, Attributes and Stmt exactly as in ApplyTemplateBindings.
   /// </summary>
   public Flowable ApplyFourthTemplate( Environment env , Globals globals ) {
      return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
   }


   /// <summary>
   /// Entry of rule 0, which checks nothing and binds AnyOtherCaseSymbol to the whole argument
   /// list, including an empty one. It has no failing path, so apply's no-match fallback does not
   /// arise for rule 0.
   /// </summary>
   public Flowable MatchRootList( Compound exp , Environment env , Globals globals ) {
      Frame framePrimitive = PairFrame.nil;
      return BindRootSegment(exp, exp, framePrimitive, env, globals);
   }


   /// <summary>
   /// The segment runs from exp to Compound.nil, covering every argument.
   /// </summary>
   public Flowable BindRootSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
      return cframe = cframe.addBinding( new Binding( SymbolRegistry.AnyOtherCaseSymbol ,

    new SegmentAtom( exp , Compound.nil) ) );
   }


   /// <summary>
   /// Output of rule 0: the function bound to SegmentSymbol is applied to an empty list. Nothing
   /// from the match frame is read.
   /// </summary>
   public Flowable ApplyEmptyTemplate( Environment env , Globals globals ) {
      return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((Compound) Compound.nil , null , globals);
   }


   /// <summary>
   /// Resumes a suspended match. Flatmap labels receive a match frame as arg, while promise labels
   /// ignore arg and restart one item past state[0]. Labels 19, 13, 6 and 0 adjoin the head frame
   /// of arg to this closure's environment and run rules 3, 2, 1 and 0's output. Each case must
   /// read state in the order its suspension wrote it. An unlisted label returns null.
   /// </summary>
   public override Flowable call( int label , object[] state , Sexp arg ) {
      Flowable exp = null;
      switch( label )
      {
         case 19:
               // The adjoined environment is stored in the static InternalFunction.addjoinresult
               // and read back at once. The template depends on bindings from this one frame.
               InternalFunction.addjoinresult = env.adjoin( ( Frame )arg.getHead() );
         
               exp = ApplyTemplateBindings( InternalFunction.addjoinresult , (Globals) state[ 0 ]);
         
         break;
         case 18:
               // Flatmap continuation of rule 3: arg is a frame from the first argument's match.
               exp = MatchPatternList( (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
         
         break;
         case 17:
               exp = MatchSegmentPrefix( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 16:
               exp = MatchSegmentRepeat( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 15:
               // Promise continuation: state[0] is the position that succeeded, and its cdr moves
               // the split one item on. state[2] is the frame before the segment binding.
               exp = MatchInterleavedSegment( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 14:
               exp = MatchSegmentInterleave( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 13:
               InternalFunction.addjoinresult = env.adjoin( ( Frame )arg.getHead() );
         
               exp = ApplyRemainderTemplate( InternalFunction.addjoinresult , (Globals) state[ 0 ]);
         
         break;
         case 12:
               exp = MatchListHead( (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
         
         break;
         case 11:
               exp = MatchSegmentFrom( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 10:
               exp = MatchTripleSegments( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 9:
               exp = MatchRepeatingSegment( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 8:
               exp = MatchBoundRepeat( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 7:
               exp = MatchSegmentTail( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 6:
               InternalFunction.addjoinresult = env.adjoin( ( Frame )arg.getHead() );
         
               exp = ApplyFourthTemplate( InternalFunction.addjoinresult , (Globals) state[ 0 ]);
         
         break;
         case 5:
               exp = MatchLastHead( (Compound) state[ 0 ] , (Frame) arg , (Environment) state[ 1 ] , (Globals) state[ 2 ]);
         
         break;
         case 4:
               exp = MatchThreeSegments( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 3:
               exp = MatchFirstSegment( (Compound) state[ 0 ] , (Compound) state[ 1 ] , (Frame) arg , (Environment) state[ 2 ] , (Globals) state[ 3 ]);
         
         break;
         case 2:
               exp = MatchSecondInterleave( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 1:
               exp = MatchThirdInterleave( ( (Compound) state[ 0 ] ).cdr , (Compound) state[ 1 ] , (Frame) state[ 2 ] , (Environment) state[ 3 ] , (Globals) state[ 4 ]);
         
         break;
         case 0:
               InternalFunction.addjoinresult = env.adjoin( ( Frame )arg.getHead() );
         
               exp = ApplyEmptyTemplate( InternalFunction.addjoinresult , (Globals) state[ 0 ]);
         
         break;
      }
      return exp;
   }


   /// <summary>
   /// Rule number, 0 to 3, that apply dispatches on. Any other value matches nothing in apply's
   /// switch.
   /// </summary>
   public int closureid = 0;

   /// <summary>
   /// Only cid and env, handed to the base, are used. globals comes in again on each apply and
   /// call.
   /// </summary>
   public MatchClosure( int cid , Environment env , Globals globals ) : base( env )  {
      this.closureid=cid;
   }


   /// <summary>
   /// Runs the rule picked by closureid on args. exp works as a mode switch: when it is
   /// CallXOperatorSymbol, every match frame is mapped through flatmap to the rule's output label,
   /// and the results form the stream. Otherwise only the first frame, from getHead, is used and
   /// the output is built once. A failed match falls through to the fallback below.
   /// </summary>
   public override Flowable apply( Compound args , Flowable exp , Globals globals ) {
      Flowable e = null;
      Flowable e2 = null;
      bool boolPrimitive;
      switch( closureid )
      {
         case 3:
               e2 = MatchAllPatterns( args , env , globals );
               // theEmptyStream is the failure marker, so reference equality with it means the
               // rule did not match.
               boolPrimitive = ( e2 == KStream.theEmptyStream );
               if( !boolPrimitive ) 
               {
                  // Decides between all matches, through flatmap, and only the first one.
                  boolPrimitive = ( exp == SymbolRegistry.CallXOperatorSymbol );
                  if( !boolPrimitive ) 
                  {
                     // Only the first frame is used here. Later alternatives in e2 are not
                     // evaluated.
                     e = ApplyTemplateBindings( env.adjoin( ( Frame )e2.getHead() ) , globals);
                  }
                  else
                  {
                     Flowable expPrimitive = e2;
                     long closureIdPrimitive = 19L;
                     object[] statePrimitive = new object[] { globals  };

                     // Label 19 gets globals through state[0] and each match frame through arg.
                     e = expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
                  
                  }
               }
         break;
         case 2:
               // Rule 2: empty SeqSymbol form, then a SeqSymbol form ending in a MethodMarker
               // form.
               e2 = MatchTopLevelList( args , env , globals );
               boolPrimitive = ( e2 == KStream.theEmptyStream );
               if( !boolPrimitive ) 
               {
                  boolPrimitive = ( exp == SymbolRegistry.CallXOperatorSymbol );
                  if( !boolPrimitive ) 
                  {
                     e = ApplyRemainderTemplate( env.adjoin( ( Frame )e2.getHead() ) , globals);
                  }
                  else
                  {
                     Flowable expPrimitive = e2;
                     long closureIdPrimitive = 13L;
                     object[] statePrimitive = new object[] { globals  };

                     // Label 13 builds rule 2's output for every frame.
                     e = expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
                  
                  }
               }
         break;
         case 1:
               // Rule 1: empty SeqSymbol form, then a bare MethodMarker form.
               e2 = MatchTopSegments( args , env , globals );
               boolPrimitive = ( e2 == KStream.theEmptyStream );
               if( !boolPrimitive ) 
               {
                  boolPrimitive = ( exp == SymbolRegistry.CallXOperatorSymbol );
                  if( !boolPrimitive ) 
                  {
                     e = ApplyFourthTemplate( env.adjoin( ( Frame )e2.getHead() ) , globals);
                  }
                  else
                  {
                     Flowable expPrimitive = e2;
                     long closureIdPrimitive = 6L;
                     object[] statePrimitive = new object[] { globals  };

                     // Label 6 builds rule 1's output for every frame.
                     e = expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
                  
                  }
               }
         break;
         case 0:
               // Rule 0 matches any argument list.
               e2 = MatchRootList( args , env , globals );
               boolPrimitive = ( e2 == KStream.theEmptyStream );
               if( !boolPrimitive ) 
               {
                  boolPrimitive = ( exp == SymbolRegistry.CallXOperatorSymbol );
                  if( !boolPrimitive ) 
                  {
                     e = ApplyEmptyTemplate( env.adjoin( ( Frame )e2.getHead() ) , globals);
                  }
                  else
                  {
                     Flowable expPrimitive = e2;
                     long closureIdPrimitive = 0L;
                     object[] statePrimitive = new object[] { globals  };

                     // Label 0 builds rule 0's output for every frame.
                     e = expPrimitive.flatmap( new GenericInternalFunction(this, (int) closureIdPrimitive, statePrimitive));
                  
                  }
               }
         break;
      
      }
      // Fallback when the rule did not match. In CallX mode the result is the empty stream.
      // Otherwise exp itself is returned if it is a SymbolAtom, and any other exp throws
      // OutOfTheLanguageException. Example: with a SymbolAtom exp other than CallXOperatorSymbol,
      // non-matching args return that symbol.
      boolPrimitive = !( e2 == KStream.theEmptyStream );
      if( !boolPrimitive ) 
      {
         boolPrimitive = !( exp == SymbolRegistry.CallXOperatorSymbol );
         if( !boolPrimitive ) 
         {
            e = KStream.theEmptyStream;
         }
         else
         {
            boolPrimitive = !( exp is SymbolAtom );
            if( !boolPrimitive ) 
            {
               e = exp;
            }
            else
            {
               throw new OutOfTheLanguageException(exp);
            
            }
         
         }
      }
      return e;
   }


   /// <summary>
   /// Makes a closure with the same rule number over the given environment. globals is passed as
   /// null because the constructor does not read it.
   /// </summary>
   public override ClosureAtom getcopy( Environment env ) {
      return new MatchClosure(this.closureid, env, null);
   }
}


}
