/*
 * Matcher steps for LazyStreamClosure take an expression and a frame and return either a frame or
 * KStream.theEmptyStream; the frame is itself the Flowable result and the empty stream means no
 * match. The "Form" methods check the functor with WfeHelper and then pass its argument list to a
 * tail matcher that binds pattern variables. Segment matching binds S to a SegmentAtom range. If S
 * is already bound, the input is compared with that range; otherwise candidate ends are tried, and
 * remaining alternatives are deferred through GenericPromise or GenericInternalFunction objects
 * numbered 18 to 20. RunMatcherProgram then reads those variables from an environment to build a
 * corrected declaration, record its type and apply F.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector
{
  public partial class LazyStreamClosure : ClosureAtom
  {
    /// <summary>
    /// Binds ArraySize to a SegmentAtom running from exp to Compound.nil, so it covers the whole
    /// list, and returns the extended frame; iseg, env and globals are not read.
    /// </summary>
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.ArraySize, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable MatchSingleVariableForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // wfeFunctorCheckExpression yields null unless exp has the AmpRedim functor; the non-null
      // result is kept, and its cdr is the argument list.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) != null)
      {
        return MatchSingleVariable(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Passes only a one-element list: nil fails, (x y) fails because its cdr is not nil, and (x)
      // goes on.
      if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
      {
        // When Preserve is already bound, the single element must be equalp to that value, so
        // every occurrence must agree. For example, with Preserve bound to 3, (3) succeeds with
        // the frame unchanged and (4) fails.
        if(cframe.getValue(SymbolCatalog.Preserve) != null)
        {
          if(cframe.getBinding(SymbolCatalog.Preserve).firstValue().equalp(exp.car) == false)
          {
            return KStream.theEmptyStream;
          }
          else
          {
            exp = exp.cdr;
          }
        }
        else
        {
          // The first occurrence binds Preserve; advancing exp only moves the local, since nothing
          // reads it afterwards.
          cframe = cframe.addBinding(new Binding(SymbolCatalog.Preserve, exp.car));
          exp = exp.cdr;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    
    public Flowable MatchEmptyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The AmpNewVar form matches only when it has no arguments after the functor.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNewVar)) != null)
      {
        return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSegmentForm2(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The AmpRenamesTo form passes its argument list to the segment dispatcher.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) != null)
      {
        return MatchSegmentDispatch(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSegmentDispatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // A segment already bound to S in this frame must be reproduced exactly; without one,
      // candidate segments are enumerated.
      if(cframe.getValue(SymbolCatalog.S) != null)
      {
        return MatchBoundSegment(exp, cframe, env, globals);
      }
      else
      {
        return MatchSegmentAlternatives(exp, exp, cframe, env, globals);
      }
    }
    
    /// <summary>
    /// exp is the current end candidate and iseg is the fixed start of the segment; the first
    /// candidate whose rest matches is returned, interleaved with a promise for later alternatives.
    /// </summary>
    public Flowable MatchSegmentAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame frames = cframe;
      Flowable emptySolution = null;
      // The start and end begin at the same cell, so the first candidate is an empty segment.
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S, segment));
      while(exp != Compound.nil)
      {
        // On the first successful rest match, promise 20 captures the current exp, iseg and the
        // frame from before S was bound, and its results are interleaved after this one.
        if((emptySolution = MatchSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return emptySolution.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, frames, env, globals }));
        }
        exp = exp.cdr;
        // setEnd moves the end of the same SegmentAtom instance that was bound to S above, growing
        // it by one element per pass. For (a b) the ends are (a b), (b) and nil, covering nothing,
        // then a, then a b.
        segment.setEnd(exp);
      }
      // Once the loop ends, exp is nil and the segment spans the whole list.
      return MatchSegmentRest(exp, cframe, env, globals);
    }
    
    public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      Compound end = null;
      Compound start = null;
      // Any S value other than a SegmentAtom is treated as a matcher error and throws.
      Sexp segment = cframe.getBinding(SymbolCatalog.S).firstValue();
      if(segment is SegmentAtom)
      {
        SegmentAtom tempList = (SegmentAtom)segment;
        end = tempList.getEnd();
        start = tempList.getStart();
      }
      else
      {
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      }
      // Walks the bound range by reference from start to end and compares each element with the
      // next input element. If S covers a b of (a b c), then (a b) matches; (a c) fails on the
      // second element, (a) fails by running out, and (a b d) passes the loop but fails the tail
      // check.
      while(start != end)
      {
        if(exp != Compound.nil)
        {
          if(exp.car.equalp(start.car) == false)
          {
            return KStream.theEmptyStream;
          }
        }
        else
        {
          return KStream.theEmptyStream;
        }
        start = start.cdr;
        exp = exp.cdr;
      }
      return MatchExhaustedTail(exp, cframe, env, globals);
    }
    
    public Flowable MatchExhaustedTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Succeeds only when no input is left after the bound segment.
      if(exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Accepts the candidate only if nothing follows it.
      if(exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchWithSegmentChoices(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable tempList = null;
      tempList = MatchInterleaved(exp, cframe, env, globals);
      // Every frame from MatchInterleaved is fed to internal function 19, which carries exp, env
      // and globals, and the resulting streams are flattened into one.
      return tempList.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
    }
    
    public Flowable BindRawExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Binds Functor to the whole expression and returns that frame as a single solution.
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, exp));
      return cframe;
    }
    
    public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame frames = cframe;
      Flowable tempList = null;
      tempList = BindCurrentExpression(exp, cframe, env, globals);
      // The first solution binds AmpClass; alternatives from promise 18, built on the frame from
      // before that binding, are interleaved after it.
      return tempList.interleave(new GenericPromise(this, 18, new object[] { exp, frames, env, globals }));
    }
    
    public Flowable BindMatchedSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Binds AmpVbObjectWebClass to the expression and returns the frame.
      cframe = cframe.addBinding(new Binding(SymbolCatalog.AmpVbObjectWebClass, exp));
      return cframe;
    }
    
    public Flowable BindCurrentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.AmpClass, exp));
      return cframe;
    }
    
    public Flowable MatchPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The Epair form passes its arguments on to the pair matcher.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return MatchPairForm(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchPairForm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Needs exactly two arguments: (x int) binds V to x and T to int, while (x) and (x int y)
      // fail.
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.V, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Runs a fixed chain of statements on env, each forced with forceAllSolutions before the next;
    /// a value counts as false only when its head is Globals.FALSE. IsDimDecl comes from TestAny
    /// and NewType from GetAstArrayStaticType over V and T. IsWithEventsGen is IsWithEvents only
    /// when IsDimDecl is true. InitializeMatchState runs only when IsDimDecl and IsLastTypeArray
    /// are both true, and ArraySize is reset from DetermineArraySizes over T when IsLastTypeArray
    /// holds and IsEmptySegment accepts it.
    /// </summary>
    public Flowable RunMatcherProgram(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(SymbolCatalog.IsDimDecl, TestAny(env, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetAstArrayStaticType).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      (env).defineVariable(SymbolCatalog.IsWithEventsGen, ((env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsWithEvents) : Globals.FALSE)).forceAllSolutions();
      ((env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead() == Globals.FALSE ? Globals.TRUE : InitializeMatchState(env, globals)).forceAllSolutions();
      ((env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ArraySize).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      (env).defineVariable(SymbolCatalog.IsRedimv, ((Sexp)env.lookupVariable(SymbolCatalog.IsSegment).apply(env.lookupVariable(SymbolCatalog.IsRedim).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.IsRedim)).forceAllSolutions();
      (env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() == Globals.FALSE ? Globals.TRUE : ResetMatchState(env, globals)).forceAllSolutions();
      (env).defineVariable(SymbolCatalog.CorrectedDecl, (((env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsRedimv).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpDimArray).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.IsNew).crossAppend(env.lookupVariable(SymbolCatalog.IsRedimv).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)))))), null, globals) : env.lookupVariable(SymbolCatalog.AmpDim).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend((env.lookupVariable(SymbolCatalog.IsWithEventsGen).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpWithEvents).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
      // The preceding statement builds CorrectedDecl with AmpDim (IsRenames, an AmpWithEvents
      // segment only when IsWithEventsGen is true, NewType, V) only when IsLastTypeArray is false
      // and IsEmptySegment accepts IsRedimv; otherwise it uses AmpDimArray with IsNew, IsRedimv
      // and ArraySize added. Here the type is recorded under the module name, DotSeparator and V:
      // the qualified NewType, wrapped by AmpArray with ArraySize while IsLastTypeArray is still
      // true, followed by IsType.
      env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolCatalog.IsType).crossAppend(Compound.nil))), null, globals).forceAllSolutions();
      // The result is F applied to Name followed by a Functor form holding Prev, an AmpDimList
      // with CorrectedDecl between PrevDim and RestDim, and Rest.
      return env.lookupVariable(SymbolCatalog.F).apply(env.lookupVariable(SymbolCatalog.Name).crossAppend(env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.CorrectedDecl).crossCons(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Called when IsLastTypeArrayInconsistent is true; it wraps NewType with
    /// AmpArrayInconsistentDimensions and clears IsLastTypeArray, so the later CorrectedDecl and
    /// type-recording steps use the non-array branches.
    /// </summary>
    public Flowable ResetMatchState(Environment env, Globals globals)
    {
      env.setVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      return env.setVariable(SymbolCatalog.IsLastTypeArray, Globals.FALSE);
    }
    
    /// <summary>
    /// Defines IsNew and ArraySize from Segment applied to no arguments; RunMatcherProgram next
    /// tests this ArraySize with IsEmptySegment to decide whether to recompute it from T.
    /// </summary>
    public Flowable InitializeMatchState(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(SymbolCatalog.IsNew, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
      return env.defineVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals));
    }
  }
}
