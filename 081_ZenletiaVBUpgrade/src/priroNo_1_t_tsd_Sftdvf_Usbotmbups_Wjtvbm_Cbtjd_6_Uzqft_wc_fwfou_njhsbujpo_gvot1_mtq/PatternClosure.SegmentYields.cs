/*
 * Matches a list expression against a compiled pattern, with each method using up part of the list
 * and handing the rest, and a Frame of bindings, to the next step. Each step returns a Flowable:
 * KStream.theEmptyStream for no match, a bare Frame for one match, or a stream of frames when
 * there are several. Fixed positions are bound straight to symbols. Runs of varying length are
 * bound as SegmentAtom ranges whose end moves forward as longer runs are tried. Other paths go on
 * through GenericInternalFunction and GenericPromise objects, which carry a numeric selector and
 * the values needed to resume.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
  using System;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

  public partial class PatternClosure : ClosureAtom {
    
    /// <summary>
    /// Needs at least three elements: the first is bound to Modifiers, the second to Type, and the
    /// third must pass MatchSexpAlternatives. A list of two or fewer elements gives the empty
    /// stream; for example (m t) fails at the third check.
    /// </summary>
    public Flowable MatchTwoThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // if
            
            {
                
                 bool a =  (object) exp == (object) Compound.nil;
                
                if (!a) 
                {
                   cframe = cframe.addBinding( new Binding( Symbols.Modifiers,  (Flowable) exp.car));  
                   exp = exp.cdr;
                
                }
                else 
                {
                  return KStream.theEmptyStream;
                }
                
                    // if
                    
                    {
                        
                         bool b =  (object) exp == (object) Compound.nil;
                        
                        if (!b) 
                        {
                           cframe = cframe.addBinding( new Binding( Symbols.Type,  (Flowable) exp.car));  
                           exp = exp.cdr;
                        
                        }
                        else 
                        {
                          return KStream.theEmptyStream;
                        }
                        
                        // if
                        
                        {
                            
                             bool c =  (object) exp == (object) Compound.nil;
                            
                            if (!c) 
                            {
                               // flatmap runs continuation 29 once for each frame the third
                               // element produces, each time with the elements after the third, so
                               // every way that element matches is carried forward.
                               return  MatchSexpAlternatives( exp.car, cframe, env, globals).flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, (int) 29, exp.cdr, env, globals));
                            
                            }
                            else 
                            {
                              return KStream.theEmptyStream;
                            }
                        }
                    
                    }
            
            }
    }
    
    
    /// <summary>
    /// Binds the first element to Args and then starts the Attributes segment on the rest; an empty
    /// list fails at once.
    /// </summary>
    public Flowable MatchFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (!a) 
            {
               cframe = cframe.addBinding( new Binding( Symbols.Args,  (Flowable) exp.car));  
               exp = exp.cdr;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
            
            // The same list is passed as both the remaining input and the segment start, so the
            // segment begins empty.
            return MatchSegmentPrefix( exp, exp, cframe, env, globals);
        
        }
    }
    
    
    /// <summary>
    /// Grows the Attributes segment over leading elements that each pass MatchElementAt, stopping
    /// at the first one that fails; what is left then goes to MatchAfterSegment. For (a b c), where
    /// a and b match and c does not, the segment covers a and b and MatchAfterSegment receives (c).
    /// </summary>
    public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        // oldBindings carries the frames produced by element matches. cframe keeps the frame with
        // the segment binding added before the loop, and cframe is the one passed to
        // MatchAfterSegment.
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.Attributes, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = MatchElementAt(exp.car, oldBindings, env, globals)) != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                // A single result is folded in and the loop continues in place. Several results
                // instead hand the rest of the list to continuation 28 for each frame, and this
                // method returns that stream.
                if (solution.isSingletonStream()) 
                {
                    oldBindings = (Frame)solution.getHead();
                }
                else
                {
                    return solution.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, (int) 28, exp, iseg, env, globals));
                }
            }
            else 
            {
                return MatchAfterSegment( exp, cframe, env, globals);
            }
            // The end moves only after a successful element, so the segment never includes the
            // element that failed.
            cSegment.setEnd(exp);
        }
        return MatchAfterSegment( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Each element of the Attributes segment must be an AttributeList form.
    /// </summary>
    public Flowable MatchElementAt(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchWfeExpression( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds the next element to Implements and starts the HasBody segment on what follows. An
    /// empty list fails, so at least one element must remain after the Attributes segment.
    /// </summary>
    public Flowable MatchAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (!a) 
            {
               cframe = cframe.addBinding( new Binding( Symbols.Implements,  (Flowable) exp.car));  
               exp = exp.cdr;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
            
            return MatchSegmentInterleaved( exp, exp, cframe, env, globals);
        
        }
    }
    
    
    /// <summary>
    /// Tries HasBody segments of length zero, one, two and so on, each time matching the remainder
    /// through MatchInterleavedTail. The first non-empty result is returned interleaved with
    /// promise 27, which holds the current position and the frame from before the segment binding.
    /// If no split inside the loop yields anything, the segment grows to the whole list and the
    /// empty remainder is tried last.
    /// </summary>
    public Flowable MatchSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.HasBody, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = MatchInterleavedTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return solution.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, (int) 27, exp, iseg, oldBindings, env, globals));
            }
            exp = exp.cdr;
            // cSegment is the object stored in the HasBody binding, so moving its end changes the
            // segment that cframe holds.
            cSegment.setEnd(exp);
        }
        return MatchInterleavedTail( exp, cframe, env, globals);
    }
    
    
    /// <summary>
    /// The remainder after HasBody is matched as a Handles segment that starts empty.
    /// </summary>
    public Flowable MatchInterleavedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchSegmentFlat(exp, exp, cframe, env, globals);
    }
    
    
    /// <summary>
    /// Works like MatchSegmentPrefix, but for Handles elements checked by MatchElementSequence. The
    /// list must also be used up, because YieldFrameAtEnd succeeds only when nothing is left. For
    /// (h1 x), where h1 matches and x does not, the result is empty because x remains.
    /// </summary>
    public Flowable MatchSegmentFlat(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.Handles, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = MatchElementSequence(exp.car, oldBindings, env, globals)) != KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (solution.isSingletonStream()) 
                {
                    oldBindings = (Frame)solution.getHead();
                }
                else
                {
                    // With several frames for an element, continuation 26 resumes the loop from
                    // the next element for each frame.
                    return solution.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, (int) 26, exp, iseg, env, globals));
                }
            }
            else 
            {
                return YieldFrameAtEnd( exp, cframe, env, globals);
            }
            cSegment.setEnd(exp);
        }
        return YieldFrameAtEnd( exp, cframe, env, globals);
    }
    
    
    public Flowable MatchElementSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchWfeSequence( exp, cframe, env, globals);
    }
    
    
    /// <summary>
    /// Returns the frame itself as a one-result Flowable when the list is empty, otherwise the
    /// empty stream.
    /// </summary>
    public Flowable YieldFrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (a) 
            {
              return  cframe;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
        
        }
    }
    
    
    /// <summary>
    /// Goes on only when WfeHelper.wfeFunctorCheckExpression with HandlesKeyword returns non-null.
    /// The cdr of that returned compound, its arguments, is then matched; anything else gives the
    /// empty stream.
    /// </summary>
    public Flowable MatchWfeSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.HandlesKeyword)) != null)
        {    return  MatchWithSegmentBinding( ((Compound) exp).cdr, cframe, env, globals);
        }
        else   
        {return  KStream.theEmptyStream;
        }
    }
    
    
    /// <summary>
    /// If HandlesNames is already bound in this frame, the arguments must repeat that earlier
    /// segment exactly; otherwise they become a new HandlesNames segment.
    /// </summary>
    public Flowable MatchWithSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)cframe.getValue(Symbols.HandlesNames) != null)
        {    return  MatchBoundSegmentLiteral( exp, cframe, env, globals);
        }
        else   
        {return  MatchSegmentBound( exp, exp, cframe, env, globals);
        }
    }
    
    
    /// <summary>
    /// The test inside the loop runs only while the list is non-empty, and YieldFrameAfterSegment
    /// fails on a non-empty list. So the loop always walks to the end and the final call succeeds,
    /// binding HandlesNames to every remaining element. For (n1 n2) the segment spans n1 and n2.
    /// </summary>
    public Flowable MatchSegmentBound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.HandlesNames, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = YieldFrameAfterSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return solution.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, (int) 25, exp, iseg, oldBindings, env, globals));
            }
            exp = exp.cdr;
            cSegment.setEnd(exp);
        }
        return YieldFrameAfterSegment( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Compares the arguments one by one, using equalp, with the elements from the bound segment's
    /// start up to its end. It fails on the first mismatch or if the arguments run out first, and
    /// no arguments may remain once the segment is used up. A binding whose value is not a
    /// SegmentAtom throws an exception.
    /// </summary>
    public Flowable MatchBoundSegmentLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
        Compound end = null, cur = null;
        
        
        Sexp value = cframe.getBinding(Symbols.HandlesNames).firstValue();
        if (value is SegmentAtom)
        {
            SegmentAtom segValue = (SegmentAtom)value;
            end = segValue.getEnd();
            cur = segValue.getStart();
        }
        else
        {
        throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        
        // The loop stops on reaching the end cell itself, so a zero-length segment runs no
        // comparisons and matches only an empty argument list.
        while (cur != end)
        {
        
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(cur.car))
                    return KStream.theEmptyStream;
            }
            else
                return KStream.theEmptyStream; 
            cur = cur.cdr;
            exp = exp.cdr;
        }
        return YieldFrameAfterBound( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Succeeds with the frame only when the literal comparison has used up every argument.
    /// </summary>
    public Flowable YieldFrameAfterBound(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (a) 
            {
              return  cframe;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
        
        }
    }
    
    
    /// <summary>
    /// Succeeds with the frame only on an empty list, which inside MatchSegmentBound's loop never
    /// holds.
    /// </summary>
    public Flowable YieldFrameAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (a) 
            {
              return  cframe;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
        
        }
    }
    
    
    /// <summary>
    /// Same shape as MatchWfeSequence, but for AttributeList forms, whose arguments go to
    /// MatchWithOptionalSegment.
    /// </summary>
    public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.AttributeList)) != null)
        {    return  MatchWithOptionalSegment( ((Compound) exp).cdr, cframe, env, globals);
        }
        else   
        {return  KStream.theEmptyStream;
        }
    }
    
    
    /// <summary>
    /// If Operand is already bound, the arguments must repeat that segment; otherwise a new Operand
    /// segment is made.
    /// </summary>
    public Flowable MatchWithOptionalSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)cframe.getValue(Symbols.Operand) != null)
        {    return  MatchBoundSegmentStream( exp, cframe, env, globals);
        }
        else   
        {return  MatchSegmentStream( exp, exp, cframe, env, globals);
        }
    }
    
    
    /// <summary>
    /// As in MatchSegmentBound, YieldFrameIfEmpty fails at every non-empty position inside the
    /// loop, so Operand is bound to all the arguments. An empty argument list binds an empty
    /// segment.
    /// </summary>
    public Flowable MatchSegmentStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.Operand, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = YieldFrameIfEmpty(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return solution.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, (int) 24, exp, iseg, oldBindings, env, globals));
            }
            exp = exp.cdr;
            cSegment.setEnd(exp);
        }
        return YieldFrameIfEmpty( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The Operand version of MatchBoundSegmentLiteral, with the same equalp walk, the same
    /// exception for a non-segment binding, and success only when the arguments end with the
    /// segment. For a bound segment (x y), the arguments (x y) match, but (x y z) and (x) do not.
    /// </summary>
    public Flowable MatchBoundSegmentStream(Compound exp, Frame cframe, Environment env, Globals globals) {
        Compound end = null, cur = null;
        
        
        Sexp value = cframe.getBinding(Symbols.Operand).firstValue();
        if (value is SegmentAtom)
        {
            SegmentAtom segValue = (SegmentAtom)value;
            end = segValue.getEnd();
            cur = segValue.getStart();
        }
        else
        {
        throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        
        while (cur != end)
        {
        
            if (exp != Compound.nil)
            {
                if (!exp.car.equalp(cur.car))
                    return KStream.theEmptyStream;
            }
            else
                return KStream.theEmptyStream; 
            cur = cur.cdr;
            exp = exp.cdr;
        }
        return YieldFrameAfterLiteral( exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Succeeds with the frame only when the arguments ended together with the bound Operand
    /// segment.
    /// </summary>
    public Flowable YieldFrameAfterLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (a) 
            {
              return  cframe;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
        
        }
    }
    
    
    /// <summary>
    /// Returns the frame only for an empty list, so inside MatchSegmentStream's loop it always
    /// gives the empty stream.
    /// </summary>
    public Flowable YieldFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
        // if
        
        {
            
             bool a =  (object) exp == (object) Compound.nil;
            
            if (a) 
            {
              return  cframe;
            
            }
            else 
            {
              return KStream.theEmptyStream;
            }
        
        }
    }
    
    
    /// <summary>
    /// Matches the expression as a string atom, then passes each resulting frame, with the original
    /// expression, to continuation 23. Anything other than a StringAtom yields nothing, because
    /// MatchStringAtom then returns the empty stream.
    /// </summary>
    public Flowable MatchSexpAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        solution = MatchStringAtom( exp, cframe, env, globals);
        return solution.flatmap( (InternalFunction) new GenericInternalFunction( (DelayedCallInterface) this, (int) 23, exp, env, globals));
    }
    
    
    /// <summary>
    /// Binds the whole expression to SubName and returns the extended frame as a single result; it
    /// has no failing path.
    /// </summary>
    public Flowable BindSexpToFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding( new Binding( Symbols.SubName , (Flowable) exp)); 
        
        return cframe;
    }
    
    
    /// <summary>
    /// Only StringAtom values are matched, and they are matched as their character list.
    /// </summary>
    public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
        
        if (exp is StringAtom)
        {    return  MatchCharList( ((StringAtom) exp).toCharList(), cframe, env, globals);
        }
        else   
        {return  KStream.theEmptyStream;
        }
    }
    
    
    public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchCharSequence(exp, exp, cframe, env, globals);
    }
    
    
    /// <summary>
    /// Splits the characters into a CompName prefix, starting at length zero, and tries
    /// MatchLeadingSegment on each remaining suffix. For "ab" the prefixes are tried in the order
    /// empty, "a", "ab" until one yields something. That first result is returned interleaved with
    /// promise 22, which holds the current position and the frame from before the binding.
    /// </summary>
    public Flowable MatchCharSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable solution = null;
        
        
        Frame oldBindings = cframe;
        SegmentAtom cSegment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.CompName, cSegment));
        while (exp != Compound.nil)
        {
            if ((solution = MatchLeadingSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return solution.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, (int) 22, exp, iseg, oldBindings, env, globals));
            }
            exp = exp.cdr;
            cSegment.setEnd(exp);
        }
        return MatchLeadingSegment( exp, cframe, env, globals);
    }
  }
}
