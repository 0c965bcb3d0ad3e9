/*
 * Matches a list of expressions in a fixed series of stages and records, as frame bindings, which
 * part of the list each stage consumed. Each loop stage greedily takes the longest run of elements
 * that pass its element test, binds a SegmentAtom over that run, and hands the rest of the list to
 * the next stage. The stages run in this order: &renames-to forms under IsRenames, argument-free
 * &newvar forms under IsNew, one-argument &redim forms under IsRedim, and VbType elements under
 * IsType. Next, the element equal to VarName must follow, and whatever remains is bound to
 * ArraySize. An empty stream means no match; a frame, or a stream of frames, means success.
 */
using System;
using System.Resources;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace TyperCorrector {
public partial class TypeCorrectionClosure: ClosureAtom {

  public partial class DispatchMatcher: SchMatcherFunc {

        /// <summary>
        /// Starts at `iseg`. The SegmentAtom runs from there to the current position, and setEnd
        /// moves its end along as elements match.
        /// </summary>
        public Flowable MatchSegmentStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
           // Elements are matched against `iframe`, which is updated from each element's result.
           // `cframe` gets only the segment binding, and it is the frame handed on to the next
           // stage.
           ;Frame iframe=cframe;;
SegmentAtom seg = new SegmentAtom(iseg,exp);
// The segment is bound before the loop. Because `seg` is updated in place with setEnd, the binding
// covers the whole run once the loop stops.
cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, (Flowable)seg));
while (exp != Compound.nil) {
	Flowable flow;
	   // The first element that fails ends the run, and the next stage gets the list starting at
	   // that element. If the very first element fails, IsRenames is bound to an empty segment.
	   if((flow = MatchSequenceHead(exp.car, iframe, env, globals)) == KStream.theEmptyStream) return MatchSegmentRest(exp, cframe, env, globals);
	   else {exp = exp.cdr;;
if (flow.isSingletonStream()) iframe = (Frame)flow.getHead();
else return flow.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));};
seg.setEnd(exp);
}
// Reached when every element matched, so the next stage starts on the empty list.
return MatchSegmentRest(exp, cframe, env, globals);
}


/// <summary>
/// The element test for the first stage is a &amp;renames-to form.
/// </summary>
public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
              return MatchFunctorHead(exp, cframe, env, globals);
    }
    

    public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   return MatchSegmentRestLoop(exp, exp, cframe, env, globals);
  }
  

/// <summary>
/// Same greedy loop as MatchSegmentStart. It binds IsNew, tests elements with MatchSequenceTail,
/// and uses continuation tag 3.
/// </summary>
public Flowable MatchSegmentRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   ;Frame iframe=cframe;;
SegmentAtom seg = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.IsNew, (Flowable)seg));
while (exp != Compound.nil) {
	Flowable flow;
	   if((flow = MatchSequenceTail(exp.car, iframe, env, globals)) == KStream.theEmptyStream) return MatchSegmentTailEnd(exp, cframe, env, globals);
	   else {exp = exp.cdr;;
if (flow.isSingletonStream()) iframe = (Frame)flow.getHead();
else return flow.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));};
seg.setEnd(exp);
}
return MatchSegmentTailEnd(exp, cframe, env, globals);
}


public Flowable MatchSequenceTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
              return MatchFunctorCheck(exp, cframe, env, globals);
    }
    

    public Flowable MatchSegmentTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   return MatchSegmentAdvance(exp, exp, cframe, env, globals);
  }
  

/// <summary>
/// Same greedy loop. It binds IsRedim, tests elements with MatchSequenceOptional, and uses
/// continuation tag 2.
/// </summary>
public Flowable MatchSegmentAdvance(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   ;Frame iframe=cframe;;
SegmentAtom seg = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRedim, (Flowable)seg));
while (exp != Compound.nil) {
	Flowable flow;
	   if((flow = MatchSequenceOptional(exp.car, iframe, env, globals)) == KStream.theEmptyStream) return MatchSegmentOptionalEnd(exp, cframe, env, globals);
	   else {exp = exp.cdr;;
if (flow.isSingletonStream()) iframe = (Frame)flow.getHead();
else return flow.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));};
seg.setEnd(exp);
}
return MatchSegmentOptionalEnd(exp, cframe, env, globals);
}


public Flowable MatchSequenceOptional(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
              return MatchWellFormedFunctor(exp, cframe, env, globals);
    }
    

    public Flowable MatchSegmentOptionalEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   return MatchSegmentOptionalLoop(exp, exp, cframe, env, globals);
  }
  

/// <summary>
/// Last loop stage. It binds IsType, accepts elements that AMHelper reports as VbType, and uses tag
/// 1. When the run ends, control passes to MatchBindingPrefix.
/// </summary>
public Flowable MatchSegmentOptionalLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   ;Frame iframe=cframe;;
SegmentAtom seg = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.IsType, (Flowable)seg));
while (exp != Compound.nil) {
	Flowable flow;
	   if((flow = MatchTypedElement(exp.car, iframe, env, globals)) == KStream.theEmptyStream) return MatchBindingPrefix(exp, cframe, env, globals);
	   else {exp = exp.cdr;;
if (flow.isSingletonStream()) iframe = (Frame)flow.getHead();
else return flow.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));};
seg.setEnd(exp);
}
return MatchBindingPrefix(exp, cframe, env, globals);
}


public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
         // Returning the frame unchanged counts as a single-frame success, so the caller's loop
         // advances.
         if(!AMHelper.isType(SymbolCatalog.VbType, exp, env, globals)) return KStream.theEmptyStream;
         return cframe;
    }
    

    public Flowable MatchBindingPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
  
         // After the type run, the next element must equal the first value bound to VarName. A
         // missing element or a different one makes the whole match fail.
         if(exp == Compound.nil || !cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car)) return KStream.theEmptyStream;
exp = exp.cdr;;
return BindRemainderSegment(exp, exp, cframe, env, globals);
    }
    

    public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   // Whatever follows the variable name is bound to ArraySize, up to the end of the list. The
   // result may be empty. For the list (T x 5), with T matched as a type, ArraySize covers (5).
   return cframe = cframe.addBinding(new Binding(SymbolCatalog.ArraySize, (Flowable)new SegmentAtom(exp, Compound.nil)));
    }
    

    public Flowable MatchWellFormedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
            // If the functor check returns non-null, that result is cast to Compound, and its cdr
            // is treated as the argument list.
            if(null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim))) return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
        
         return KStream.theEmptyStream;
    }
    

    public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  
         // A &redim form must have exactly one argument.
         if(exp == Compound.nil || (exp.cdr != Compound.nil))  return KStream.theEmptyStream;
// The first &redim binds Preserve to its argument. Every later &redim in the same run must carry
// an equal argument, or the run stops there.
if(null != cframe.getValue(SymbolCatalog.Preserve)){
if(!cframe.getBinding(SymbolCatalog.Preserve).firstValue().equalp(exp.car)) return KStream.theEmptyStream;
exp = exp.cdr;
}
else {cframe = cframe.addBinding(new Binding(SymbolCatalog.Preserve, (Flowable)exp.car));
exp = exp.cdr;
}
return cframe;
    }
    

    public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
            // An &newvar form matches only when it has no arguments at all.
            if(null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNewVar))) return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
        
         return KStream.theEmptyStream;
    }
    

    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   if(exp == Compound.nil)
  return cframe;
         return KStream.theEmptyStream;
    }
    

    public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
  
            if(null!=(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo))) return MatchBoundSegment2(((Compound)exp).cdr, cframe, env, globals);
        
         return KStream.theEmptyStream;
    }
    

    public Flowable MatchBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   // The first &renames-to binds S to its arguments. Later ones must repeat
                   // exactly those arguments. For example, (&renames-to a b) followed by
                   // (&renames-to a c) ends the run at the second form.
                   if(cframe.getValue(SymbolCatalog.S) != null)
  return MatchBoundSegmentItems(exp,cframe,env,globals); 
  else 
  return MatchUnboundSegment(exp, exp, cframe, env, globals);
    }
    

    public Flowable MatchUnboundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
   ;SegmentAtom seg;
Flowable flow;
Frame iframe=cframe;
seg = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)seg));
// MatchEmptyRemainder succeeds only on the empty list. So each pass moves forward one element, and
// S ends up covering every argument.
while (exp != Compound.nil) {
   if((flow = MatchEmptyRemainder(exp, cframe, env, globals)) == KStream.theEmptyStream) {exp = exp.cdr; seg.setEnd(exp);}
   else return flow.interleave(new GenericPromise(this, 0, exp, iseg, iframe, env, globals));
}
;return MatchEmptyRemainder(exp, cframe, env, globals);
    }
    

    public Flowable MatchBoundSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
  
         Compound end;
Compound segExp;
// A value under S that is not a SegmentAtom raises an exception rather than failing the match.
Sexp theValue= cframe.getBinding(SymbolCatalog.S).firstValue();
if(!(theValue is SegmentAtom)) throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
SegmentAtom segment= (SegmentAtom)theValue;
end = segment.getEnd();
segExp = segment.getStart();
// Walks from the segment's start to its stored end, comparing each bound item with the next
// argument. A shorter or different argument list fails.
while(segExp != end){
if(exp == Compound.nil || !exp.car.equalp(segExp.car)) return KStream.theEmptyStream;
segExp = segExp.cdr;
exp = exp.cdr;
}
     // Extra arguments beyond the bound segment also fail, because the remainder must be empty.
     return MatchEndOfSegment(exp, cframe, env, globals);
    }
    

    public Flowable MatchEndOfSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   if(exp == Compound.nil)
  return cframe;
         return KStream.theEmptyStream;
    }
    

    public Flowable MatchEmptyRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
  
                   if(exp == Compound.nil)
  return cframe;
         return KStream.theEmptyStream;
    }
    

}
}
}
