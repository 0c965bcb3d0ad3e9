/*
 * Matches parsed s-expressions against fixed keyword shapes through chains of small methods. Each
 * method consumes one layer of the expression and hands the rest to the next, any failure yields
 * KStream.theEmptyStream, and a full match returns the current Frame. Dispatch methods test the
 * head symbol with WfeHelper.wfeFunctorCheckExpression, Match methods compare elements with values
 * bound in the frame and enforce arity, and Return methods check that the list is finished. Where
 * several outcomes are possible, results are combined as streams: interleave with a
 * GenericPromise, or flatmap with a GenericInternalFunction, each given an integer as it stands
 * plus the remaining expression and context. The two segment builders walk a list while a
 * SegmentAtom, bound into the frame under LoopStat1 or LoopStat2, is moved forward through setEnd.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
  public partial class FlatmapClosureAtom : ClosureAtom
  {
    /// <summary>
    /// Continues only when exp is a compound headed by AmpSet. It casts that result to Compound and
    /// passes on the cells after the head; any other expression yields the empty stream.
    /// </summary>
    public Flowable DispatchOpeningKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSet)) != null) { return this.MatchOpeningBinding(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchOpeningBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The condition reads as "exp is non-empty and its first element equalp the first value
      // bound to Elem". An empty list or a mismatch fails the whole match.
      if (!((exp == Compound.nil) || ! cframe.getBinding(SymbolCatalog.Elem).firstValue().equalp(exp.car)))
      { exp = exp.cdr; }
      else { return KStream.theEmptyStream; }

      // Exactly one element must remain: (x y) passes y on, while (x) or (x y z) fails.
      if (!((exp == Compound.nil) || ! (exp.cdr == Compound.nil)))
      { return this.DispatchSecondKeyword(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null) { return this.MatchSecondBinding(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Same shape as MatchOpeningBinding, but the first element is compared with the value bound
      // to Nodelist.
      if (!((exp == Compound.nil) || ! cframe.getBinding(SymbolCatalog.Nodelist).firstValue().equalp(exp.car)))
      { exp = exp.cdr; }
      else { return KStream.theEmptyStream; }

      if (!((exp == Compound.nil) || ! (exp.cdr == Compound.nil)))
      { return this.DispatchThirdKeyword(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null) { return this.ReturnFrameIfSingleLiteral(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Last link of the AmpSet chain, which accepts (AmpSet &lt;Elem value&gt; (AmpDot &lt;Nodelist
    /// value&gt; (AmpId NextNodeAtom))). Success returns the frame unchanged, so the match adds no
    /// bindings.
    /// </summary>
    public Flowable ReturnFrameIfSingleLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Requires a single argument that equalp KeywordAtoms.NextNodeAtom; zero or two arguments
      // fail.
      if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)) || (!exp.car.equalp(KeywordAtoms.NextNodeAtom))))
      { return cframe; }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Accepts (AmpDoUntil x) with exactly one argument and hands x to InterleaveWithPromise.
    /// </summary>
    public Flowable DispatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDoUntil)) != null) { return this.MatchFourthSingleArgument(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchFourthSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)) ))
      { return this.InterleaveWithPromise(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Keeps the entry frame so the promise gets the same frame as the first attempt.
      Frame tmpFrame = cframe;
      Flowable res = null;
      // The first stream comes from the AmpParen chain. Its results are interleaved with a
      // GenericPromise built from the same exp and frame and the integer 40.
      res = this.DispatchInterleaveKeyword(exp, cframe, env, globals);return res.interleave(new GenericPromise(this, 40, exp, tmpFrame, env, globals));
    }

    /// <summary>
    /// Plain forward with unchanged arguments.
    /// </summary>
    public Flowable ForwardToSequenceDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.DispatchSequenceKeyword(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches (AmpIs &lt;Elem value&gt; (AmpNothing)), where the inner AmpNothing form must have
    /// no arguments at all.
    /// </summary>
    public Flowable DispatchSequenceKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpIs)) != null) { return this.MatchSequenceBinding(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchSequenceBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || ! cframe.getBinding(SymbolCatalog.Elem).firstValue().equalp(exp.car)))
      { exp = exp.cdr; }
      else { return KStream.theEmptyStream; }

      if (!((exp == Compound.nil) || ! (exp.cdr == Compound.nil)))
      { return this.DispatchSequenceTail(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchSequenceTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNothing)) != null) { return this.ReturnFrameIfSequenceEnd(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Succeeds only on an empty list, so (AmpNothing) matches and (AmpNothing x) does not.
    /// </summary>
    public Flowable ReturnFrameIfSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      { return cframe; }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Matches (AmpParen (AmpIs &lt;Elem value&gt; (AmpNothing))), the same inner form as
    /// DispatchSequenceKeyword but wrapped in a one-argument AmpParen.
    /// </summary>
    public Flowable DispatchInterleaveKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParen)) != null) { return this.MatchInterleaveArgument(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchInterleaveArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)) ))
      { return this.DispatchInterleaveTail(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchInterleaveTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpIs)) != null) { return this.MatchInterleaveBinding(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable MatchInterleaveBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || ! cframe.getBinding(SymbolCatalog.Elem).firstValue().equalp(exp.car)))
      { exp = exp.cdr; }
      else { return KStream.theEmptyStream; }

      if (!((exp == Compound.nil) || ! (exp.cdr == Compound.nil)))
      { return this.DispatchInterleaveEnd(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchInterleaveEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNothing)) != null) { return this.ReturnFrameIfInterleaveEnd(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable ReturnFrameIfInterleaveEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      { return cframe; }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchFlatMapKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWhile)) != null) { return this.FlatMapRestOfForms(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Takes the AmpWhile arguments in order. The first is matched by MatchFlatMapHead, and each
    /// resulting frame goes through flatmap to a GenericInternalFunction holding the remaining
    /// forms and the integer 39. An empty argument list fails.
    /// </summary>
    public Flowable FlatMapRestOfForms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable tail = this.MatchFlatMapHead(exp.car, cframe, env, globals);return tail.flatmap(new GenericInternalFunction(this, 39, exp.cdr, env, globals));
      }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Accepts only a one-element list whose element is an (AmpSeq ...) form.
    /// </summary>
    public Flowable DispatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)) ))
      { return this.DispatchSingleKeyword(exp.car, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    public Flowable DispatchSingleKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) != null) { return this.ForwardSegmentBuild(((Compound)exp).cdr, cframe, env, globals); }
      else { return KStream.theEmptyStream; }
    }

    /// <summary>
    /// Starts the segment at the first argument, so the start and the current position are the same
    /// cell.
    /// </summary>
    public Flowable ForwardSegmentBuild(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.BuildSegmentSequence(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Tries each suffix of exp in turn. The first suffix with any result wins, and the later
    /// suffixes go to a promise. For (a b c): it tries from a; if that is empty, it advances to (b
    /// c), moves the segment end and tries again, and so on.
    /// </summary>
    public Flowable BuildSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // The promise receives the entry frame, which lacks the LoopStat1 binding.
      Frame tmpFrame = cframe;
      Flowable res = null;
      var isegAtom = new SegmentAtom(iseg, exp);
      // addBinding's result replaces cframe. The SegmentAtom placed in the binding is the same
      // object that setEnd later moves.
      cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopStat1, isegAtom));
      while (exp != Compound.nil)
      {
        // The promise is given the current suffix exp, the start iseg and the integer 38.
        if ((object) (res = this.FlatMapSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream) { return res.interleave(new GenericPromise(this, 38, exp, iseg, tmpFrame, env, globals)); }
        exp = exp.cdr;
        isegAtom.setEnd(exp);
      }
      // Reached only once exp is nil, where FlatMapSegmentRest returns the empty stream.
      return this.FlatMapSegmentRest(exp, cframe, env, globals);
    }

    public Flowable FlatMapSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // Matches one element, then flatmaps its frames through a GenericInternalFunction holding
        // the remaining cells and the integer 37.
        Flowable tail = this.MatchSegmentElement(exp.car, cframe, env, globals);return tail.flatmap(new GenericInternalFunction(this, 37, exp.cdr, env, globals));
      }
      else { return KStream.theEmptyStream; }
    }

    public Flowable ForwardChainedSegmentBuild(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.BuildChainedSegmentSequence(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the elements in sequence and threads the frame forward. A step yielding exactly one
    /// frame continues in the loop, a step yielding several goes to flatmap, and a step yielding
    /// none fails.
    /// </summary>
    public Flowable BuildChainedSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // tmpFrame starts as the entry frame, without the LoopStat2 binding, and each element is
      // matched against it.
      Flowable res = null;Frame tmpFrame = cframe;
      var isegAtom = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopStat2, isegAtom));
      while (exp != Compound.nil)
      {
        // A step with no results ends here. Since exp is non-nil at this point,
        // ReturnFrameIfSegmentEnd returns the empty stream.
        if ((object) (res = this.ForwardSingleStreamStep(exp.car, tmpFrame, env, globals)) != KStream.theEmptyStream)
        {
          // exp advances before the branch, so the flatmap function receives only the elements
          // still to match. A singleton result is unpacked into tmpFrame, and the loop continues
          // without flatmap.
          exp = exp.cdr;if (res.isSingletonStream())
          { tmpFrame = ((Frame) res.getHead()); }
          else { return res.flatmap(new GenericInternalFunction(this, 36, exp, iseg, env, globals)); }
        }
        else { return this.ReturnFrameIfSegmentEnd(exp, cframe, env, globals); }
        // Reached only after a singleton step; it moves the segment end past the element just
        // matched.
        isegAtom.setEnd(exp);
      }
      // Once every element has matched singly, returns cframe, the entry frame with the LoopStat2
      // binding.
      return this.ReturnFrameIfSegmentEnd(exp, cframe, env, globals);
    }

    public Flowable ForwardSingleStreamStep(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.InterleaveSingleStream(exp, cframe, env, globals);
    }

    public Flowable ReturnFrameIfSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      { return cframe; }
      else { return KStream.theEmptyStream; }
    }

    public Flowable InterleaveSingleStream(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame tmpFrame = cframe;
      Flowable res = null;
      // Results of MatchSingleStreamHead are interleaved with a GenericPromise holding the same
      // exp, the entry frame and the integer 35.
      res = this.MatchSingleStreamHead(exp, cframe, env, globals);return res.interleave(new GenericPromise(this, 35, exp, tmpFrame, env, globals));
    }

    /// <summary>
    /// Succeeds with the unchanged frame when AMHelper.isType reports exp as VbCommentStatement;
    /// otherwise it fails.
    /// </summary>
    public Flowable CheckTypeThenReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ( ! AMHelper.isType(SymbolCatalog.VbCommentStatement, exp, env, globals))
      { return KStream.theEmptyStream; }
      else return cframe;
    }
  }
}
