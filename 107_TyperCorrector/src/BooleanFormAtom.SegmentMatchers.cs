/*
 * Matches a list of s-expressions against a fixed pattern built from chained methods, each
 * returning KStream.theEmptyStream for failure, a single Frame, or a stream of alternative frames.
 * The main chain runs MatchSegmentPattern, MatchSegmentStream, MatchChoices, MatchSequence and
 * MatchFunctorCheck, with each step consuming a prefix of the list and passing the rest on.
 * MatchSegmentWrapper starts a second chain that ends in MatchEndOfList. Segments are recorded by
 * binding a SegmentAtom whose end moves forward as elements are consumed, so the binding spans the
 * consumed part. When a step yields several frames, the remaining work is deferred through flatmap
 * or a GenericPromise that calls back into this object with a numeric tag.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace TyperCorrector
{
public partial class BooleanFormAtom : ClosureAtom {
  /// <summary>
  /// Greedy segment that consumes leading elements for which EvaluateSexp succeeds and binds
  /// IsRenames to the consumed span. At the first element that fails, the rest of the list goes to
  /// MatchRest. Elements are tested against mem, while MatchRest receives cframe, which carries the
  /// segment binding. Example: for (r1 r2 m ...) where r1 and r2 match, IsRenames spans (r1 r2) and
  /// MatchRest starts at m.
  /// </summary>
  public Flowable MatchSegmentPattern (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Flowable res=null;
    Frame mem=cframe;
    // The segment starts empty, with start and end both at exp; setEnd widens it after each
    // consumed element.
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.IsRenames,tmp));
    while (!(exp == Compound.nil)) {
	  if (((res = EvaluateSexp(exp.car,mem,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	    	exp=exp.cdr;
	    	// A single result frame becomes the frame for the next element. Several frames mean
	    	// several ways to match, so the rest of the loop continues through flatmap with tag
	    	// 34, the remaining list and the segment start.
	    	if (res.isSingletonStream()) mem=(Frame)(res.getHead());
	    	else return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,34,exp,iseg,env,globals));
	  } else
	    return MatchRest(exp,cframe,env,globals);
	  // Runs only after an element has been consumed, so the end points at the first element not
	  // yet consumed.
	  tmp.setEnd(exp);
    }
   		return MatchRest(exp,cframe,env,globals);
  }
  /// <summary>
  /// Forwards each segment element to EvaluateExpression.
  /// </summary>
  public Flowable EvaluateSexp (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
    return EvaluateExpression(exp,cframe,env,globals);
  }

  public Flowable MatchRest (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    return MatchSegmentStream (exp, exp, cframe,env,globals);
  }
  /// <summary>
  /// Same greedy loop as MatchSegmentPattern, but it binds Modifiers to the run of leading
  /// VbModifier-typed elements. It resumes via tag 33 when there are several frames and hands the
  /// remainder to MatchChoice.
  /// </summary>
  public Flowable MatchSegmentStream (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Flowable res=null;
    Frame mem=cframe;
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.Modifiers,tmp));
    while (!(exp == Compound.nil)) {
	  if (((res = CheckTypeMatch2(exp.car,mem,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	    	exp=exp.cdr;
	    	if (res.isSingletonStream()) mem=(Frame)(res.getHead());
	    	else return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,33,exp,iseg,env,globals));
	  } else
	    return MatchChoice(exp,cframe,env,globals);
	  tmp.setEnd(exp);
    }
   		return MatchChoice(exp,cframe,env,globals);
  }

  public Flowable CheckTypeMatch2 (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
  	 // Succeeds with the frame unchanged and adds no bindings.
  	 if (AMHelper.isType (SymbolCatalog.VbModifier,exp,env,globals))
	   return cframe;
	else return  (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  public Flowable MatchChoice (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    return MatchChoices (exp,cframe,env,globals);
  }

  /// <summary>
  /// Handles an optional element. On an empty list, a FALSE sequence is built; it then fails in
  /// MatchSequence because nothing follows the flag. If the first element is TType-typed, two
  /// alternatives are interleaved: consume it, with the TRUE flag and the Type binding, or keep the
  /// whole list with FALSE and the original frame. Otherwise only the FALSE alternative runs.
  /// </summary>
  public Flowable MatchChoices (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    if (Compound.nil == exp) return 
      MatchSequence(new Compound(Globals.FALSE,exp),cframe,env,globals);
    else {
      Flowable res = BindSymbol(exp.car,cframe,env,globals);
      if (res != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
        return MatchSequence (new Compound(Globals.TRUE,exp.cdr),(Frame)res,env,globals)
.interleave((Forzable)MatchSequence (new Compound(Globals.FALSE,exp),cframe,env,globals));
      else return MatchSequence (new Compound(Globals.FALSE,exp),cframe,env,globals);
    }
  }

  /// <summary>
  /// Succeeds only for a TType-typed element and returns the frame extended by a Type binding to
  /// that element.
  /// </summary>
  public Flowable BindSymbol (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
     if (AMHelper.isType 
       (SymbolCatalog.TType,exp,env,globals))
       cframe = cframe.addBinding
	   (new Binding (SymbolCatalog.Type,(Flowable)exp));
     else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
     return cframe;
  }

  /// <summary>
  /// Expects the flag, then a TString equal by equalp to the value bound to SymbName, then an
  /// element accepted by MatchFunctorCheck. Each resulting frame continues with the remaining
  /// elements via tag 32, and any missing part fails. Example: (TRUE "f" x ...) matches only when
  /// SymbName is bound to "f".
  /// </summary>
  public Flowable MatchSequence (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
     if (exp != Compound.nil) {
	 // Records in IsType whether the optional typed element was consumed.
	 cframe = cframe.addBinding(new Binding(SymbolCatalog.IsType,exp.car));
      	 exp = exp.cdr;
     } else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
     if (exp != Compound.nil) {
		if (AMHelper.isType(SymbolCatalog.TString,exp.car,env,globals)) {
   		   // SymbName is read here and not bound, so it must come from an earlier match in the
   		   // frame.
   		   if 
   		      (!(((Sexp)cframe.getBinding(SymbolCatalog.SymbName).firstValue()).equalp(exp.car)))
   		     return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		} else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		exp = exp.cdr;
     } else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
     if (exp != Compound.nil) 
       return 
(MatchFunctorCheck(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,32,exp.cdr,env,globals)));
     else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  /// <summary>
  /// Shortest-first segment that binds LabelStatements to a growing prefix and tries the rest with
  /// MatchItemsTail at each length. The first success is returned interleaved with a GenericPromise
  /// (tag 31) that holds the original frame mem, so longer prefixes are explored only when the
  /// stream is forced further.
  /// </summary>
  public Flowable MatchSegmentWrapper (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    return MatchSegmentPromise (exp, exp, cframe, env, globals);
  }
  public Flowable MatchSegmentPromise (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Frame mem = cframe;
    Flowable res=null;
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.LabelStatements,tmp));
    while (!(exp == Compound.nil)) {
	  if ((res = MatchItemsTail(exp,cframe,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	    return res.interleave((Forzable)new GenericPromise
	       ((DelayedCallInterface)this,31,exp,iseg,mem,env,globals));
	  exp=exp.cdr;
	  tmp.setEnd(exp);
    }
   		// Once the whole list is in the segment, MatchItemsTail is tried on nil.
   		return MatchItemsTail(exp,cframe,env,globals);
  }

  public Flowable MatchItemsTail (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    return MatchRepeat (exp, exp, cframe, env, globals);
  }
  /// <summary>
  /// Greedy loop that binds Statements to the run of TrLang-typed elements, using tag 30 for
  /// several frames. MatchEndOfList then requires the list to be used up, so any element that is
  /// not TrLang-typed makes this match fail.
  /// </summary>
  public Flowable MatchRepeat (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Flowable res=null;
    Frame mem=cframe;
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.Statements,tmp));
    while (!(exp == Compound.nil)) {
	  if (((res = CheckSegmentType(exp.car,mem,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	    	exp=exp.cdr;
	    	if (res.isSingletonStream()) mem=(Frame)(res.getHead());
	    	else return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,30,exp,iseg,env,globals));
	  } else
	    return MatchEndOfList(exp,cframe,env,globals);
	  tmp.setEnd(exp);
    }
   		return MatchEndOfList(exp,cframe,env,globals);
  }
  public Flowable CheckSegmentType (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
  	 if (AMHelper.isType (SymbolCatalog.TrLang,exp,env,globals))
	   return cframe;
	else return  (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  /// <summary>
  /// Succeeds only on nil and returns the frame unchanged.
  /// </summary>
  public Flowable MatchEndOfList (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    if (exp == Compound.nil) return (cframe);
    else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  /// <summary>
  /// wfeFunctorCheckExpression yields null unless exp is a form headed by AmpArgList. Its arguments
  /// (the cdr) must all be TrLang-typed, and they are bound as Args.
  /// </summary>
  public Flowable MatchFunctorCheck (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
     if ((exp = WfeHelper.wfeFunctorCheckExpression
	      (exp,SymbolCatalog.AmpArgList)) != null)
       return MatchTail(((Compound)exp).cdr,cframe,env,globals);
     else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }
  public Flowable MatchTail (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    return 
      MatchRepeatTail(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// Same greedy shape as MatchRepeat, binding Args and resuming via tag 29.
  /// </summary>
  public Flowable MatchRepeatTail (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Flowable res=null;
    Frame mem=cframe;
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.Args,tmp));
    while (!(exp == Compound.nil)) {
	  if (((res = MatchType(exp.car,mem,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	    	exp=exp.cdr;
	    	if (res.isSingletonStream()) mem=(Frame)(res.getHead());
	    	else return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,29,exp,iseg,env,globals));
	  } else
	    return MatchEnd(exp,cframe,env,globals);
	  tmp.setEnd(exp);
    }
   		return MatchEnd(exp,cframe,env,globals);
  }
  public Flowable MatchType (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
  	 if (AMHelper.isType (SymbolCatalog.TrLang,exp,env,globals))
	   return cframe;
	else return  (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  public Flowable MatchEnd (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    if (exp == Compound.nil) return (cframe);
    else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  /// <summary>
  /// Accepts only a form headed by AmpRenamesTo and matches its argument list against the segment
  /// variable S.
  /// </summary>
  public Flowable EvaluateExpression (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
     if ((exp = WfeHelper.wfeFunctorCheckExpression
	      (exp,SymbolCatalog.AmpRenamesTo)) != null)
       return MatchBound(((Compound)exp).cdr,cframe,env,globals);
     else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }
  /// <summary>
  /// If S is already bound in the frame, the arguments must repeat that segment exactly; otherwise
  /// S is bound fresh.
  /// </summary>
  public Flowable MatchBound (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
   if (cframe.getValue(SymbolCatalog.S) != null)
    return MatchSegmentBound(exp,cframe,env,globals);
   else return 
      MatchBoundLoop(exp,exp,cframe,env,globals);
  }
  /// <summary>
  /// MatchNilEnd succeeds only on nil, so inside the loop it fails for every non-empty rest, and S
  /// widens until the list is used up. Example: for (a b), the tries at (a b) and (b) fail, the end
  /// moves to nil, and the final call returns cframe with S spanning (a b).
  /// </summary>
  public Flowable MatchBoundLoop (Compound exp, Compound iseg, Frame cframe, 
			Environment env, Globals globals) {
    Flowable res=null;
    Frame mem = cframe;
    SegmentAtom tmp = new SegmentAtom(iseg,exp);
    cframe=cframe.addBinding(new Binding(SymbolCatalog.S,tmp));
    while (!(exp == Compound.nil)) {
	  if ((res = MatchNilEnd(exp,cframe,env,globals)) != (Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	    return res.interleave((Forzable)new GenericPromise
	       ((DelayedCallInterface)this,28,exp,iseg,mem,env,globals));
	  exp=exp.cdr;
	  tmp.setEnd(exp);
    }
   		return MatchNilEnd(exp,cframe,env,globals);
  }

  /// <summary>
  /// Compares the arguments with equalp, element by element, against the stored span from start up
  /// to but not including end. Running out of arguments or a mismatch fails, and MatchEndNil then
  /// rejects extra arguments. Example: S spanning (a b) accepts (a b) but not (a) or (a b c).
  /// </summary>
  public Flowable MatchSegmentBound (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    Compound end = null;
    Compound ext = null;
    Sexp val = cframe.getBinding(SymbolCatalog.S).firstValue();
   // A bound S that is not a SegmentAtom throws an exception instead of returning an empty stream.
   if (val is SegmentAtom) {
    SegmentAtom sa = (SegmentAtom) val;
    end = sa.getEnd();
    ext = sa.getStart();
    while (!(ext == end)) {
	   if (exp == Compound.nil) return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	   else if (!(exp.car.equalp(ext.car)))
   	          return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	   ext = ext.cdr; exp = exp.cdr;
    }
    return MatchEndNil(exp, cframe, env, globals);
   } else throw new Exception ("Matcher evaluation error #3055: Invalid binding of segment");
  }
  public Flowable MatchEndNil (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    if (exp == Compound.nil) return (cframe);
    else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  public Flowable MatchNilEnd (Compound exp, Frame cframe, 
			Environment env, Globals globals) {
    if (exp == Compound.nil) return (cframe);
    else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

  /// <summary>
  /// Accepts only a form headed by Epair and passes its arguments to BindArguments.
  /// </summary>
  public Flowable MatchFunctor2 (Sexp exp, Frame cframe, 
			Environment env, Globals globals) {
     if ((exp = WfeHelper.wfeFunctorCheckExpression
	      (exp,SymbolCatalog.Epair)) != null)
       return BindArguments(((Compound)exp).cdr,cframe,env,globals);
     else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
  }

}
}
