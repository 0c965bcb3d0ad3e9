/*
 * Implements four list-rewriting rules as one closure, and the closureid passed to the constructor
 * chooses which rule apply runs. Each rule first runs a matcher over the argument list. The
 * matcher yields frames of bindings: KStream.theEmptyStream means failure, and a Frame, whose head
 * the code reads back as a Frame, means success. Several matchers search segment variables by
 * trying every split point and defer the later splits through GenericPromise objects.
 * Continuations for flatmap and interleave are numbered labels that the call overrides dispatch
 * back to methods here, with the nested ListMatcher used for the inner pattern of rule 2. The
 * chosen template is then evaluated in the closure environment extended with a match frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
  /// <summary>
  /// Serializable closure; env inherited from ClosureAtom is the environment every template is
  /// evaluated in once a match frame is adjoined to it.
  /// </summary>
  [Serializable()]
  public class MatchClosure4: ClosureAtom
  {
    /// <summary>
    /// Matcher for rule 3: starts from an empty frame and cannot fail, because BindSegmentRest
    /// binds Whatever to the whole argument list, even an empty one.
    /// </summary>
    public Flowable EvaluateTopLevel(Compound exp,Environment env,Globals globals)
    {
      Frame cframe=PairFrame.nil;
      return BindSegmentRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Whatever to a segment from exp to the end of the list; iseg is not read. The returned
    /// frame is the only match.
    /// </summary>
    public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      return cframe=cframe.addBinding(new Binding(SymbolRegistry.Whatever,(Flowable)(new SegmentAtom(exp,Compound.nil))));
    }
    /// <summary>
    /// Template for rule 3: the rewrite result is the empty list regardless of the bindings.
    /// </summary>
    public Flowable ReturnNil(Environment env,Globals globals)
    {
      return Compound.nil;
    }
    /// <summary>
    /// Matcher for rule 2. The list must be S1, then one item with functor CatchMarker and one
    /// argument, then either nothing (IsFinally bound to FALSE) or exactly one item with functor
    /// FinallyMarker (IsFinally TRUE, with Finally and S4 bound).
    /// </summary>
    public Flowable EvaluateSegments(Compound exp,Environment env,Globals globals)
    {
      Frame cframe=PairFrame.nil;
      return EvaluateSegmentsLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Tries every split into a prefix S1 and the rest, shortest prefix first. For (a b c), S1
    /// starts empty and a is tried; on failure S1 widens to (a) and b is tried, and so on until the
    /// rest is empty, where ProcessSegmentList fails. The first split that matches is returned
    /// interleaved with a label 13 promise that resumes at exp.cdr from cframe_s, so later splits
    /// are produced lazily.
    /// </summary>
    public Flowable EvaluateSegmentsLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      // Frame without the S1 binding, kept so a resumed search binds a fresh SegmentAtom instead
      // of reusing this one.
      Frame cframe_s=cframe;
      Flowable cframe_1=null;
        // The segment runs from iseg, the list head, up to exp. setEnd widens it in place only
        // while no match has been returned from this call, so a segment handed out in a result is
        // not widened afterwards by this loop.
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=ProcessSegmentList(exp,cframe,env,globals)))!=KStream.theEmptyStream)
          return ((Flowable)cframe_1).interleave(new GenericPromise(this,13,new Object[]{exp,iseg,cframe_s,env,globals}));
        exp=exp.cdr;
        iseg_1.setEnd(exp);
      }
      return ProcessSegmentList(exp,cframe,env,globals);
    }
    /// <summary>
    /// Matches the split item with MatchTerm and, for each resulting frame, continues with the
    /// items after it through label 12. An empty rest is a failure.
    /// </summary>
    public Flowable ProcessSegmentList(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp!=Compound.nil)
        return MatchTerm((Sexp)((Compound)exp).car,cframe,env,globals).flatmap(
            new GenericInternalFunction(this,12,new Object[]{((Compound)exp).cdr, env, globals})
        );
      else
        return KStream.theEmptyStream;
    }
    public Flowable ProcessSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return ProcessOptionalSegment(exp,cframe,env,globals);
    }
    /// <summary>
    /// Handles what follows the CatchMarker item. With nothing left, IsFinally becomes FALSE.
    /// Otherwise the next item must pass ProcessItem and be the last item, giving IsFinally TRUE
    /// through label 11. The BindSingleItem alternative wraps a non-empty rest as a pair of FALSE
    /// and the rest, whose cdr is not nil, so it adds no frame. Example: rest () gives IsFinally
    /// FALSE; rest (f) with f a FinallyMarker form gives TRUE; rest (f g) gives no match.
    /// </summary>
    public Flowable ProcessOptionalSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (Compound.nil==exp)
        return BindSingleItem(new Compound(Globals.FALSE,exp),cframe,env,globals);
      Flowable cframe_s=ProcessItem((Sexp)((Compound)exp).car,cframe,env,globals);
      if ((Object)(cframe_s)!=KStream.theEmptyStream)
        return cframe_s.flatmap(
            new GenericInternalFunction(this,11,new Object[]{exp, env, globals})
        ).interleave((Forzable)BindSingleItem(new Compound(Globals.FALSE,exp),cframe,env,globals));
      else
        return BindSingleItem(new Compound(Globals.FALSE,exp),cframe,env,globals);
    }
    public Flowable ProcessItem(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return ProcessAtom(exp,cframe,env,globals);
    }
    /// <summary>
    /// Expects a one-element list and binds IsFinally to its element. Callers cons a flag onto the
    /// remaining items, so the binding succeeds only when nothing remains after the flag.
    /// </summary>
    public Flowable BindSingleItem(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if ((Compound.nil!=exp)&&(((Compound)exp).cdr==Compound.nil))
      {
        cframe=cframe.addBinding(new Binding(SymbolRegistry.IsFinally,(Flowable)((Compound)exp).car));
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds Finally to the item before its shape is checked; label 10 then passes each frame to
    /// ProcessExpression, which requires the FinallyMarker functor.
    /// </summary>
    public Flowable ProcessAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Flowable cframe_1=null;
      cframe=cframe.addBinding(new Binding(SymbolRegistry.Finally,(Flowable)exp));
      cframe_1=cframe;
      return ((Flowable)cframe_1).flatmap(new GenericInternalFunction(this,10,new Object[]{exp, env, globals}));
    }
    public Flowable ProcessExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      return MatchExpression(exp,cframe,env,globals);
    }
    public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // A null result from WfeHelper.wfeFunctorCheckExpression means no match; otherwise its cdr
      // is bound by MatchExpressionBody.
      if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.FinallyMarker))))
        return MatchExpressionBody(((Compound)exp).cdr,cframe,env,globals);
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchExpressionBody(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return BindSegmentAtom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S4 to every item of exp; iseg is not read, and this step cannot fail.
    /// </summary>
    public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      return cframe=cframe.addBinding(new Binding(SymbolRegistry.S4,(Flowable)(new SegmentAtom(exp,Compound.nil))));
    }
    public Flowable MatchTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // Requires the CatchMarker functor; its cdr goes to MatchArguments.
      if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.CatchMarker))))
        return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The CatchMarker form must have exactly one argument; zero or several give no match. The
    /// argument is matched by MatchSchArgs with a list holding one ListMatcher over the closure
    /// environment. Each result is passed through a SchMatcherInternalFunction tagged with Sch and
    /// built from the same matcher and argument; BuildMatchResult later reads Sch.
    /// </summary>
    public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if ((Compound.nil!=exp)&&(((Compound)exp).cdr==Compound.nil))
        return new MatchSchArgs().apply(
            new SchMatcherFuncList(
                new MatchClosure4.ListMatcher(env),
                null
            ),
            ((Compound)exp).car,
            cframe,
            env,
            globals).flatmap(
            new SchMatcherInternalFunction(SymbolRegistry.Sch,
                new SchMatcherFuncList(
                    new MatchClosure4.ListMatcher(env),
                    null
                ),
                ((Compound)exp).car,
                env)
        );
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Template for rule 2, evaluated in env extended with one match frame. It applies TryMarker to
    /// the S1 items, then one CatchMarker call, then a tail chosen by IsFinally. The CatchMarker
    /// call wraps a Caret call on the two-item list of Sch and a SeqMarker call over S2, Code and
    /// S3. The tail comes from Segment applied to no arguments when IsFinally is FALSE, and from
    /// the bound Finally item otherwise.
    /// </summary>
    public Flowable BuildMatchResult(Environment env,Globals globals)
    {
      return env.lookupVariable(SymbolRegistry.TryMarker).apply(
        env.lookupVariable(SymbolRegistry.S1).crossAppend(
          env.lookupVariable(SymbolRegistry.CatchMarker).apply(
            env.lookupVariable(SymbolRegistry.Caret).apply(
              env.lookupVariable(SymbolRegistry.Sch).crossCons(
                env.lookupVariable(SymbolRegistry.SeqMarker).apply(
                  env.lookupVariable(SymbolRegistry.S2).crossAppend(
                    env.lookupVariable(SymbolRegistry.Code).crossCons(
                      env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil))),
                  null,globals).crossCons(Compound.nil)),
              null,globals).crossCons(Compound.nil),
            null,globals).crossCons(
              (((Object)(env.lookupVariable(SymbolRegistry.IsFinally).getHead())==Globals.FALSE)
                ?env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals)
                :env.lookupVariable(SymbolRegistry.Finally)).crossAppend(Compound.nil))),
        null,globals);
    }
    /// <summary>
    /// Matcher for rule 1: the list must be S1, one item with functor TryMarker, then S2. The first
    /// argument of that item must be a SeqMarker form whose items all pass the
    /// DotnetCommentStatement type test, bound as VoidStats. None of its later arguments may match
    /// MatchFunctorChain.
    /// </summary>
    public Flowable MatchListEntry(Compound exp,Environment env,Globals globals)
    {
      Frame cframe=PairFrame.nil;
      return MatchListLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same split search as EvaluateSegmentsLoop: S1 widens by one item per failed split, and the
    /// first successful split is interleaved with a label 8 promise that resumes at exp.cdr from
    /// the frame saved before S1 was bound.
    /// </summary>
    public Flowable MatchListLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Frame cframe_s=cframe;
      Flowable cframe_1=null;
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=MatchListItem(exp,cframe,env,globals)))!=KStream.theEmptyStream)
          return ((Flowable)cframe_1).interleave(new GenericPromise(this,8,new Object[]{exp,iseg,cframe_s,env,globals}));
        exp=exp.cdr;
        iseg_1.setEnd(exp);
      }
      return MatchListItem(exp,cframe,env,globals);
    }
    /// <summary>
    /// Matches the split item with MatchListElement, then through label 7 binds S2 to every item
    /// after it.
    /// </summary>
    public Flowable MatchListItem(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp!=Compound.nil)
        return MatchListElement((Sexp)((Compound)exp).car,cframe,env,globals).flatmap(
            new GenericInternalFunction(this,7,new Object[]{((Compound)exp).cdr, env, globals})
        );
      else
        return KStream.theEmptyStream;
    }
    public Flowable BindListSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return BindListSegmentAtom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S2 to everything from exp to the end, so S2 takes the rest of the list and cannot
    /// fail.
    /// </summary>
    public Flowable BindListSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      return cframe=cframe.addBinding(new Binding(SymbolRegistry.S2,(Flowable)(new SegmentAtom(exp,Compound.nil))));
    }
    /// <summary>
    /// Checks the item with MatchListHead, then through label 6 binds TryBlock to the whole item in
    /// each resulting frame.
    /// </summary>
    public Flowable MatchListElement(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      Flowable cframe_1=null;
      cframe_1=(MatchListHead(exp,cframe,env,globals));
      return ((Flowable)cframe_1).flatmap(new GenericInternalFunction(this,6,new Object[]{exp, env, globals}));
    }
    public Flowable BindFrameItem(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      cframe=cframe.addBinding(new Binding(SymbolRegistry.TryBlock,(Flowable)exp));
      return cframe;
    }
    public Flowable MatchListHead(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.TryMarker))))
        return MatchListRest(((Compound)exp).cdr,cframe,env,globals);
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// The TryMarker form needs at least one argument. The first must satisfy MatchFunctorCall, and
    /// the rest, through label 5, are checked by MatchListEntryPoint.
    /// </summary>
    public Flowable MatchListRest(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp!=Compound.nil)
        return MatchFunctorCall((Sexp)((Compound)exp).car,cframe,env,globals).flatmap(
            new GenericInternalFunction(this,5,new Object[]{((Compound)exp).cdr, env, globals})
        );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchListEntryPoint(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return MatchTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Checks each item in turn with MatchRestOrEmpty. A single-frame result lets the loop continue
    /// in place with that frame; a multi-frame result is flatmapped through label 4, which resumes
    /// this loop from the next item for each frame. The first failing item ends the search with no
    /// match, because ReturnFrameIfNil then sees a non-empty rest. Reaching the end returns cframe,
    /// the frame passed in.
    /// </summary>
    public Flowable MatchTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Flowable cframe_1=null;
      Frame cframe_s=cframe;
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=MatchRestOrEmpty((Sexp)exp.car,cframe_s,env,globals)))!=KStream.theEmptyStream)
        {
          exp=exp.cdr;
          if ((cframe_1).isSingletonStream())
            cframe_s=(Frame)((Flowable)cframe_1).getHead();
          else
            return ((Flowable)cframe_1).flatmap(new GenericInternalFunction(this,4,new Object[]{exp, iseg, env, globals}));
        }
        else
          return ReturnFrameIfNil(exp,cframe,env,globals);
      }
      return ReturnFrameIfNil(exp,cframe,env,globals);
    }
    /// <summary>
    /// Negative test: succeeds with the unchanged frame only when MatchFunctorChain finds no match
    /// for the item. Frames that MatchFunctorChain builds are dropped, so its F1 and F2 bindings
    /// never reach the result.
    /// </summary>
    public Flowable MatchRestOrEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if ((Object)(MatchFunctorChain((Sexp)exp,cframe,env,globals))!=KStream.theEmptyStream)
        return KStream.theEmptyStream;
      return cframe;
    }
    public Flowable ReturnFrameIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchFunctorChain(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // Requires the FinallyMarker functor and passes its cdr to MatchWithFrame.
      if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.FinallyMarker))))
        return MatchWithFrame(((Compound)exp).cdr,cframe,env,globals);
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// A value for F1 already in the frame means the items must repeat that segment
    /// (MatchSegmentElements); otherwise F1 is bound by a fresh split search.
    /// </summary>
    public Flowable MatchWithFrame(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (cframe.getValue(SymbolRegistry.F1)!=null)
        return MatchSegmentElements(exp,cframe,env,globals);
      else
        return MatchSegmentPattern(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Split search for F1: at each split MatchPatternTail must accept the rest, and the first
    /// success is interleaved with a label 2 promise for later splits. With the rest empty
    /// MatchPatternTail fails, so a list whose items all pass the type test gives no match.
    /// Example: for (x y) where only y fails the DotnetCommentStatement test, the split before x
    /// fails and the split before y succeeds with F1=(x), F2=().
    /// </summary>
    public Flowable MatchSegmentPattern(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Frame cframe_s=cframe;
      Flowable cframe_1=null;
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.F1,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=MatchPatternTail(exp,cframe,env,globals)))!=KStream.theEmptyStream)
          return ((Flowable)cframe_1).interleave(new GenericPromise(this,2,new Object[]{exp,iseg,cframe_s,env,globals}));
        exp=exp.cdr;
        iseg_1.setEnd(exp);
      }
      return MatchPatternTail(exp,cframe,env,globals);
    }
    /// <summary>
    /// Walks the bound F1 segment from start to end, requiring each item of exp to be equalp to the
    /// segment item at the same place, then hands the rest to MatchSegmentRest. Running out of
    /// items first gives no match.
    /// </summary>
    public Flowable MatchSegmentElements(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      Compound segEnd=null;
        Compound seg=null;
      Sexp stackedSegment=cframe.getBinding(SymbolRegistry.F1).firstValue();
      if ((stackedSegment) is SegmentAtom)
      {
          SegmentAtom stackedSegmentAtom=(SegmentAtom)(SegmentAtom)stackedSegment;
        segEnd=stackedSegmentAtom.getEnd();
        seg=stackedSegmentAtom.getStart();
      }
      else
        throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (seg!=segEnd)
      {
        if ((Compound.nil==exp)||(!((exp).car.equalp(seg.car))))
          return KStream.theEmptyStream;
        seg=seg.cdr;
        exp=exp.cdr;
      }
      return MatchSegmentRest(exp,cframe,env,globals);
    }
    /// <summary>
    /// The first remaining item must exist and fail the DotnetCommentStatement test. The items
    /// after it are then compared with an existing F2 or bound to a new F2.
    /// </summary>
    public Flowable MatchSegmentRest(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (Compound.nil!=exp)
      {
        if ((Object)(MatchPatternItem((Sexp)exp.car,cframe,env,globals))!=KStream.theEmptyStream)
          return KStream.theEmptyStream;
        exp=exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if(cframe.getValue(SymbolRegistry.F2)!= null)
        return MatchRemainingSegment(exp,cframe,env,globals);
      else
        return BindRemaining(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Split search for F2, but ReturnFrameAtEnd accepts only an empty rest, so the only result
    /// binds F2 to every remaining item.
    /// </summary>
    public Flowable BindRemaining(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Frame cframe_s=cframe;
      Flowable cframe_1=null;
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.F2,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=ReturnFrameAtEnd(exp,cframe,env,globals)))!=KStream.theEmptyStream)
          return ((Flowable)cframe_1).interleave(new GenericPromise(this,3,new Object[]{exp,iseg,cframe_s,env,globals}));
        exp=exp.cdr;
        iseg_1.setEnd(exp);
      }
      return ReturnFrameAtEnd(exp,cframe,env,globals);
    }
    /// <summary>
    /// With F2 already bound, the remaining items must equal its segment item by item under equalp
    /// and then end exactly, as ReturnFrameIfNil2 checks.
    /// </summary>
    public Flowable MatchRemainingSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      Compound segEnd=null;
        Compound seg=null;
      Sexp stackedSegment=cframe.getBinding(SymbolRegistry.F2).firstValue();
      if ((stackedSegment) is SegmentAtom)
      {
          SegmentAtom stackedSegmentAtom=(SegmentAtom)(SegmentAtom)stackedSegment;
        segEnd=stackedSegmentAtom.getEnd();
        seg=stackedSegmentAtom.getStart();
      }
      else
        throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (seg!=segEnd)
      {
        if ((Compound.nil==exp)||(!((exp).car.equalp(seg.car))))
          return KStream.theEmptyStream;
        seg=seg.cdr;
        exp=exp.cdr;
      }
      return ReturnFrameIfNil2(exp,cframe,env,globals);
    }
    public Flowable ReturnFrameIfNil2(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    public Flowable ReturnFrameAtEnd(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds with the frame when AMHelper.isType reports the item as a DotnetCommentStatement;
    /// MatchSegmentRest treats success here as failure.
    /// </summary>
    public Flowable MatchPatternItem(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(AMHelper.isType(SymbolRegistry.DotnetCommentStatement,exp,env,globals))
        return cframe;
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same test as MatchSegmentRest on the path where F1 was bound here: one item that fails the
    /// DotnetCommentStatement test, followed by F2.
    /// </summary>
    public Flowable MatchPatternTail(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp!=Compound.nil)
      {
        if ((Object)((MatchIsType((Sexp)exp.car,cframe,env,globals)))!=KStream.theEmptyStream)
          return KStream.theEmptyStream;
        exp=exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if(cframe.getValue(SymbolRegistry.F2)!= null)
        return MatchPatternSegment(exp,cframe,env,globals);
      else
        return BindPatternSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Like BindRemaining: only an empty rest is accepted, so F2 takes all remaining items.
    /// </summary>
    public Flowable BindPatternSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Frame cframe_s=cframe;
      Flowable cframe_1=null;
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.F2,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=ReturnFrameAtEndSimple(exp,cframe,env,globals)))!=KStream.theEmptyStream)
          return ((Flowable)cframe_1).interleave(new GenericPromise(this,1,new Object[]{exp,iseg,cframe_s,env,globals}));
        exp=exp.cdr;
        iseg_1.setEnd(exp);
      }
      return ReturnFrameAtEndSimple(exp,cframe,env,globals);
    }
    /// <summary>
    /// Compares the remaining items with the bound F2 segment under equalp, then requires that
    /// nothing follows it.
    /// </summary>
    public Flowable MatchPatternSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      Compound segEnd=null;
        Compound seg=null;
      Sexp stackedSegment=cframe.getBinding(SymbolRegistry.F2).firstValue();
      if ((stackedSegment) is SegmentAtom)
      {
          SegmentAtom stackedSegmentAtom=(SegmentAtom)(SegmentAtom)stackedSegment;
        segEnd=stackedSegmentAtom.getEnd();
        seg=stackedSegmentAtom.getStart();
      }
      else
        throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (seg!=segEnd)
      {
        if ((Compound.nil==exp)||(!((exp).car.equalp(seg.car))))
          return KStream.theEmptyStream;
        seg=seg.cdr;
        exp=exp.cdr;
      }
      return ReturnFrameIfNil3(exp,cframe,env,globals);
    }
    public Flowable ReturnFrameIfNil3(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    public Flowable ReturnFrameAtEndSimple(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Reports success when the item is a DotnetCommentStatement; MatchPatternTail inverts the
    /// result.
    /// </summary>
    public Flowable MatchIsType(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(AMHelper.isType(SymbolRegistry.DotnetCommentStatement,exp,env,globals))
        return cframe;
      return KStream.theEmptyStream;
    }
    public Flowable MatchFunctorCall(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // Requires the SeqMarker functor; each item of its cdr is then checked by MatchCallSegment.
      if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.SeqMarker))))
        return MatchCallArgs(((Compound)exp).cdr,cframe,env,globals);
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchCallArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return MatchCallSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds VoidStats to a segment that starts at the first item and widens after each item that
    /// passes MatchIsTypeCheck, so after a full pass it covers all items. Any failing item fails
    /// the whole match, since ReturnFrameIfNil4 then sees a non-empty rest. A multi-frame result is
    /// flatmapped through label 0, which resumes with a new segment from iseg to the current
    /// position.
    /// </summary>
    public Flowable MatchCallSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      Flowable cframe_1=null;
      Frame cframe_s=cframe;
        SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
      cframe=cframe.addBinding(new Binding(SymbolRegistry.VoidStats,(Flowable)iseg_1));
      while (exp!=Compound.nil)
      {
        if ((Object)((cframe_1=MatchIsTypeCheck((Sexp)exp.car,cframe_s,env,globals)))!=KStream.theEmptyStream)
        {
          exp=exp.cdr;
          if ((cframe_1).isSingletonStream())
            cframe_s=(Frame)((Flowable)cframe_1).getHead();
          else
            return ((Flowable)cframe_1).flatmap(new GenericInternalFunction(this,0,new Object[]{exp, iseg, env, globals}));
        }
        else
          return ReturnFrameIfNil4(exp,cframe,env,globals);
        iseg_1.setEnd(exp);
      }
      return ReturnFrameIfNil4(exp,cframe,env,globals);
    }
    public Flowable MatchIsTypeCheck(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if(AMHelper.isType(SymbolRegistry.DotnetCommentStatement,exp,env,globals))
        return cframe;
      return KStream.theEmptyStream;
    }
    public Flowable ReturnFrameIfNil4(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp==Compound.nil)
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Template for rule 1: applies SeqMarker to the items of S1, then those of VoidStats, then
    /// those of S2.
    /// </summary>
    public Flowable MatchSegmentCall(Environment env,Globals globals)
    {
      return env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.VoidStats).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))),null,globals);
    }
    /// <summary>
    /// Matcher for rule 0: the argument list must hold exactly one item, which is bound to X; an
    /// empty or longer list gives no match.
    /// </summary>
    public Flowable MatchSingleArgument(Compound exp,Environment env,Globals globals)
    {
      Frame cframe=PairFrame.nil;
      if ((Compound.nil!=exp)&&(((Compound)exp).cdr==Compound.nil))
        cframe=cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)((Compound)exp).car));
      else
        return KStream.theEmptyStream;
      return cframe;
    }
    public Flowable ReturnSingleArgument(Environment env,Globals globals)
    {
      // Template for rule 0: returns the value bound to X.
      return env.lookupVariable(SymbolRegistry.X);
    }
    /// <summary>
    /// Dispatches continuations created above. Promise labels 1, 2, 3, 8 and 13 resume a split
    /// search at the cdr of the saved position with the saved frame. Other labels receive the next
    /// frame as arg and continue the chain. Labels 9, 14 and 15 take the frame from arg.getHead(),
    /// extend env with it and evaluate the template of rule 1, 2 or 3. An unknown label returns
    /// null.
    /// </summary>
    public override Flowable call(Int32 label, Object[] state, Sexp arg)
    {
      Flowable retval=null;
      switch (label)
      {
        case 0:
        {
          retval=(MatchCallSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]));
          break;
        }
        case 1:
        {
          retval=(BindPatternSegment((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
          break;
        }
        case 2:
        {
          retval=(MatchSegmentPattern((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
          break;
        }
        case 3:
        {
          retval=(BindRemaining((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
          break;
        }
        case 4:
        {
          retval=(MatchTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]));
          break;
        }
        case 5:
        {
          retval=(MatchListEntryPoint((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 6:
        {
          retval=(BindFrameItem((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 7:
        {
          retval=(BindListSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 8:
        {
          retval=(MatchListLoop((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
          break;
        }
        case 9:
        {
          InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          retval=(MatchSegmentCall(InternalFunction.addjoinresult,(Globals)state[0]));
          break;
        }
        case 10:
        {
          retval=(ProcessExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 11:
        {
          retval=(BindSingleItem(new Compound(Globals.TRUE,((Compound)state[0]).cdr),(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 12:
        {
          retval=(ProcessSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
          break;
        }
        case 13:
        {
          retval=(EvaluateSegmentsLoop((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
          break;
        }
        case 14:
        {
          InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          retval=(BuildMatchResult(InternalFunction.addjoinresult,(Globals)state[0]));
          break;
        }
        case 15:
        {
          InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          retval=(ReturnNil(InternalFunction.addjoinresult,(Globals)state[0]));
          break;
        }
      }
      return retval;
    }
    /// <summary>
    /// Chooses the rule in apply and is copied by getcopy; values other than 0 to 3 match no case.
    /// </summary>
    public Int32 closureid=0;
    /// <summary>
    /// globals is not stored; templates get globals from each apply call.
    /// </summary>
    public  MatchClosure4(Int32 cid,Environment env,Globals globals) : base(env)
    {
      closureid=cid;
    }
    /// <summary>
    /// Runs the matcher chosen by closureid on args. exp is compared by reference with
    /// CallXOperator: when equal, every match frame is rewritten through a flatmap with label 9, 14
    /// or 15; otherwise only the head frame is used. Rule 0 uses the head frame in both cases.
    /// </summary>
    public  override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      Flowable retval=null;
      Flowable matchresult=null;
      switch (closureid)
      {
        case 0:
        {
          matchresult=(MatchSingleArgument(args,env,globals));
          if (matchresult!=KStream.theEmptyStream)
            retval=(ReturnSingleArgument(env.adjoin((Frame)((matchresult).getHead())),globals));
          break;
        }
        case 1:
        {
          matchresult=(MatchListEntry(args,env,globals));
          if (matchresult!=KStream.theEmptyStream)
          {
            if ((Object)exp!=(Object)SymbolRegistry.CallXOperator)
              retval=(MatchSegmentCall(env.adjoin((Frame)((matchresult).getHead())),globals));
            else
              retval=(matchresult).flatmap(new GenericInternalFunction(this,9,new Object[]{globals}));
          }
          break;
        }
        case 2:
        {
          matchresult=(EvaluateSegments(args,env,globals));
          if (matchresult!=KStream.theEmptyStream)
          {
            if ((Object)exp!=(Object)SymbolRegistry.CallXOperator)
              retval=(BuildMatchResult(env.adjoin((Frame)((matchresult).getHead())),globals));
            else
              retval=(matchresult).flatmap(new GenericInternalFunction(this,14,new Object[]{globals}));
          }
          break;
        }
        case 3:
        {
          matchresult=(EvaluateTopLevel(args,env,globals));
          if (matchresult!=KStream.theEmptyStream)
          {
            if ((Object)exp!=(Object)SymbolRegistry.CallXOperator)
              retval=(ReturnNil(env.adjoin((Frame)((matchresult).getHead())),globals));
            else
              retval=(matchresult).flatmap(new GenericInternalFunction(this,15,new Object[]{globals}));
          }
          break;
        }
      }
      // No match under CallXOperator is reported as the empty stream.
      if ((matchresult==KStream.theEmptyStream)&&((Object)exp==(Object)SymbolRegistry.CallXOperator))
      {
        retval=(KStream.theEmptyStream);
        return retval;
      }
      // No match otherwise: a SymbolAtom exp is returned unchanged and any other exp raises
      // OutOfTheLanguageException. With a closureid outside 0 to 3, matchresult stays null,
      // neither test holds, and null is returned.
      if ((matchresult==KStream.theEmptyStream)&&((Object)exp!=(Object)SymbolRegistry.CallXOperator))
      {
        if(exp is SymbolAtom)
          retval=(exp);
        else
          throw new OutOfTheLanguageException(exp);
      }
      return retval;
    }
    public override ClosureAtom getcopy(Environment env)
    {
      // Builds a closure for the same rule over another environment; null globals is passed
      // because the constructor does not read it.
      return new MatchClosure4(closureid,env,null);
    }
    /// <summary>
    /// Matcher given to MatchSchArgs for the CatchMarker argument. That argument must be a
    /// SeqMarker form whose items are S2, then one item that is an ExitSubMarker,
    /// ExitFunctionMarker or ExitPropertyMarker form with no arguments, bound as Exit. Next comes
    /// an item bound as Code for which IsEmptySegment returns FALSE, then S3. Its labels are
    /// separate from the outer class's and go through its own call override.
    /// </summary>
    [Serializable()]
    public class ListMatcher: SchMatcherFunc
    {
      private Environment env=null;
      public  ListMatcher(Environment e)
      {
        env=e;
      }
      public Flowable MatchWithFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Requires the SeqMarker functor; its cdr is searched by MatchSegments.
        if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.SeqMarker))))
          return MatchBody(((Compound)exp).cdr,cframe,env,globals);
        else
          return KStream.theEmptyStream;
      }
      public Flowable MatchBody(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchSegments(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Split search for S2 over the SeqMarker items, resuming later splits through a label 6
      /// promise from the frame saved before S2 was bound.
      /// </summary>
      public Flowable MatchSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
      {
        Frame cframe_s=cframe;
        Flowable cframe_1=null;
          SegmentAtom iseg_1=new SegmentAtom(iseg,exp);
        cframe=cframe.addBinding(new Binding(SymbolRegistry.S2,(Flowable)iseg_1));
        while (exp!=Compound.nil)
        {
          if ((Object)((cframe_1=MatchSegmentsRest(exp,cframe,env,globals)))!=KStream.theEmptyStream)
            return ((Flowable)cframe_1).interleave(new GenericPromise(this,6,new Object[]{exp,iseg,cframe_s,env,globals}));
          exp=exp.cdr;
          iseg_1.setEnd(exp);
        }
        return MatchSegmentsRest(exp,cframe,env,globals);
      }
      /// <summary>
      /// At the split, MatchFirst must accept the item; label 5 then needs at least one further
      /// item for MatchRestWithOffset.
      /// </summary>
      public Flowable MatchSegmentsRest(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp!=Compound.nil)
          return MatchFirst((Sexp)((Compound)exp).car,cframe,env,globals).flatmap(
              new GenericInternalFunction(this,5,new Object[]{((Compound)exp).cdr, env, globals})
          );
        else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Binds Code to the next item and keeps the frame only if CheckMatchResult accepts it.
      /// Through label 4, S3 is then bound to everything after Code. A missing item gives no match.
      /// </summary>
      public Flowable MatchRestWithOffset(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp!=Compound.nil)
          return CheckMatchResult(BindSegmentCar((Sexp)((Compound)exp).car,cframe,env,globals),env,globals).flatmap(
              new GenericInternalFunction(this,4,new Object[]{((Compound)exp).cdr, env, globals})
          );
        else
          return KStream.theEmptyStream;
      }
      public Flowable MatchSegmentsStart(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        return BindSegmentsEnd(exp, exp, cframe, env, globals);
      }
      public Flowable BindSegmentsEnd(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
      {
        return cframe=cframe.addBinding(new Binding(SymbolRegistry.S3,(Flowable)(new SegmentAtom(exp,Compound.nil))));
      }
      /// <summary>
      /// Evaluates CheckNotFalse in env extended with the candidate frame and returns that frame
      /// when the result is not FALSE. matchresult is cast directly to Frame here, so it must be
      /// one. A single-value result is tested in place; otherwise each value goes through label 3,
      /// which yields the frame for every non-FALSE value.
      /// </summary>
      public Flowable CheckMatchResult(Flowable matchresult,Environment env,Globals globals)
      {
        if(matchresult==KStream.theEmptyStream)
          return KStream.theEmptyStream;
        Flowable retval=null;
        retval=(CheckNotFalse(env.adjoin((Frame)((matchresult))),globals));
        if(retval==KStream.theEmptyStream)
          return KStream.theEmptyStream;
        if((retval).isSingletonStream())
        {
          if((Object)(retval)!=Globals.FALSE)
            return matchresult;
          else return KStream.theEmptyStream;
        }
        else
          return retval.flatmap(new GenericInternalFunction(this,3,new Object[]{matchresult}));
      }
      public Flowable CheckNotFalse(Environment env,Globals globals)
      {
        // Applies IsEmptySegment to a one-item list holding Code and inverts the head of its
        // result: any value other than FALSE gives FALSE, and FALSE gives TRUE.
        if ((Object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Code).crossCons(Compound.nil),null,globals).getHead()!= Globals.FALSE)
        {
          Flowable pred=Globals.FALSE;
          return pred;
        }
        else
          return Globals.TRUE;
      }
      public Flowable BindSegmentCar(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        cframe=cframe.addBinding(new Binding(SymbolRegistry.Code,(Flowable)exp));
        return cframe;
      }
      /// <summary>
      /// Binds Exit to the item, then label 2 checks its shape through MatchSecond.
      /// </summary>
      public Flowable MatchFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        Flowable cframe_1=null;
        cframe=cframe.addBinding(new Binding(SymbolRegistry.Exit,(Flowable)exp));
        cframe_1=cframe;
        return ((Flowable)cframe_1).flatmap(new GenericInternalFunction(this,2,new Object[]{exp, env, globals}));
      }
      public Flowable MatchSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchThird(exp,cframe,env,globals);
      }
      /// <summary>
      /// Tries three accepted forms, interleaved in a fixed order: ExitSubMarker now, then a label
      /// 1 promise that tries ExitFunctionMarker and interleaves a label 0 promise for
      /// ExitPropertyMarker.
      /// </summary>
      public Flowable MatchThird(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        Frame cframe_s=cframe;
        Flowable cframe_1=null;
            cframe_1=(MatchSeventh(exp,cframe,env,globals));
        return ((Flowable)cframe_1).interleave(new GenericPromise(this,1,new Object[]{exp,cframe_s,env,globals}));
      }
      public Flowable MatchFifthEntry(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchFifth(exp,cframe,env,globals);
      }
      public Flowable MatchFourth(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchSixth(exp,cframe,env,globals);
      }
      public Flowable MatchFifth(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Accepts the ExitPropertyMarker form only when nothing follows the functor, as
        // ReturnFrameIfNil5 checks.
        if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.ExitPropertyMarker))))
          return ReturnFrameIfNil5(((Compound)exp).cdr,cframe,env,globals);
        else
          return KStream.theEmptyStream;
      }
      public Flowable ReturnFrameIfNil5(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp==Compound.nil)
          return cframe;
        else
          return KStream.theEmptyStream;
      }
      public Flowable MatchSixth(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Accepts the ExitFunctionMarker form only with an empty cdr.
        if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.ExitFunctionMarker))))
          return ReturnFrameIfNil6(((Compound)exp).cdr,cframe,env,globals);
        else
          return KStream.theEmptyStream;
      }
      public Flowable ReturnFrameIfNil6(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp==Compound.nil)
          return cframe;
        else
          return KStream.theEmptyStream;
      }
      public Flowable MatchSeventh(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        // Accepts the ExitSubMarker form only with an empty cdr.
        if (null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolRegistry.ExitSubMarker))))
          return ReturnFrameIfNil7(((Compound)exp).cdr,cframe,env,globals);
        else
          return KStream.theEmptyStream;
      }
      public Flowable ReturnFrameIfNil7(Compound exp,Frame cframe,Environment env,Globals globals)
      {
        if (exp==Compound.nil)
          return cframe;
        else
          return KStream.theEmptyStream;
      }
      /// <summary>
      /// Labels 0 and 1 chain the alternative forms, 2 to 5 continue the Exit, Code and S3 steps, 3
      /// keeps the saved frame unless arg is FALSE, and 6 resumes the S2 split search.
      /// </summary>
      public override Flowable call(Int32 label, Object[] state, Sexp arg)
      {
        Flowable retval=null;
        switch (label)
        {
          case 0:
          {
            retval=(MatchFifthEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
            break;
          }
          case 1:
          {
            retval=(MatchFourth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
            retval=((Flowable)retval).interleave(new GenericPromise(this,0,new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
            break;
          }
          case 2:
          {
            retval=(MatchSecond((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
            break;
          }
          case 3:
          {
            if ((Object)arg!=Globals.FALSE)
              retval=((Flowable)state[0]);
            else
              return KStream.theEmptyStream;
            break;
          }
          case 4:
          {
            retval=(MatchSegmentsStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
            break;
          }
          case 5:
          {
            retval=(MatchRestWithOffset((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]));
            break;
          }
          case 6:
          {
            retval=(MatchSegments((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]));
            break;
          }
        }
        return retval;
      }
      /// <summary>
      /// Called through the SchMatcherFuncList; matches one item against the SeqMarker pattern
      /// starting from the given frame.
      /// </summary>
      public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
        return MatchWithFunctor(exp,cframe,env,globals);
      }
    }
  }
}
