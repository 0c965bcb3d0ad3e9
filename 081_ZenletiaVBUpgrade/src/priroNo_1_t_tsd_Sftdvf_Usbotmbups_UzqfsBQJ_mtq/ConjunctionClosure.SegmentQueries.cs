/*
 * Pattern-matching helpers for ConjunctionClosure that test the shape of lists and strings. Each
 * returns either the shared empty stream on failure or a frame of variable bindings, and that
 * frame is itself the single-solution result. Each matcher is a chain: an entry method checks the
 * outer shape, a middle step binds one element or a segment, and a final step adds a binding for
 * the rest of the list. Segment matchers scan split points from left to right. At the first split
 * that succeeds they interleave that result with a GenericPromise carrying the scan position, the
 * segment start and the frame from before the segment binding. RunQuery and ResolveQueryHead work
 * on an Environment where SymbolD, Rest and the procedures they call are already defined, and they
 * adjoin a matched frame before looking up bound values.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
  public partial class ConjunctionClosure : ClosureAtom
  {
    public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Only a list of exactly one element qualifies; nil and longer lists give the empty stream.
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return this.MatchSegmentElement(exp.car, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
        return this.MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The segment bound to DefD0 starts empty, so its start and its current end both begin at
      // the head of the list.
      return this.MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
    }

    public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe2 = cframe;
      Flowable next = null;
      SegmentAtom binding1;
      // The SegmentAtom is kept in binding1 and extended in place with setEnd, so the one binding
      // in cframe follows every split the loop tries without a new binding per step.
      cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.DefD0, (Flowable) (binding1 = new SegmentAtom(iseg, exp))));
      while (exp != Compound.nil)
      {
        // MatchRemainingPattern succeeds only when the element at the split equals the Module
        // value. For (x y x) with Module bound to y, the try at the first x fails; then DefD0
        // covers (x), y matches, and DefD1 is bound to (x).
        if ((next = this.MatchRemainingPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
          return next.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 4, new object[] { exp, iseg, cframe2, env, globals }));
        exp = exp.cdr;
        binding1.setEnd(exp);
      }
      // Reached only when no split matched; exp is now nil, so this call yields the empty stream.
      return this.MatchRemainingPattern(exp, cframe, env, globals);
    }

    public Flowable MatchRemainingPattern(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Module must already be bound in the frame passed in; its first value is compared with
      // equalp to the element just after the segment.
      if (exp != Compound.nil && cframe.getBinding(SymbolCatalog.Module).firstValue().equalp((Sexp) exp.car))
        exp = exp.cdr;
      else
        return KStream.theEmptyStream;
      return this.BindRestSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // The returned frame itself serves as the single solution.
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.DefD1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
        return this.MatchSegmentTail(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.MatchSegmentsSequence(exp, exp, cframe, env, globals);
    }

    public Flowable MatchSegmentsSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe2 = cframe;
      Flowable next = null;
      SegmentAtom binding1;
      // Same scan as MatchSegmentsInterleaved, but MarkerM0 collects the prefix before the element
      // that MatchNextPattern takes.
      cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.MarkerM0, (Flowable) (binding1 = new SegmentAtom(iseg, exp))));
      while (exp != Compound.nil)
      {
        // MatchNextPattern rejects only an empty remainder, so for a nonempty list the first pass
        // binds MarkerM0 to nothing, Module to the first element and MarkerM1 to the rest; later
        // elements are reached only through the promise.
        if ((next = this.MatchNextPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
          return next.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 3, new object[] { exp, iseg, cframe2, env, globals }));
        exp = exp.cdr;
        binding1.setEnd(exp);
      }
      return this.MatchNextPattern(exp, cframe, env, globals);
    }

    public Flowable MatchNextPattern(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // Module is bound to the element after the prefix and MarkerM1 to everything after it.
        cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.Module, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      return this.BindNextSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindNextSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.MarkerM1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable MatchFirstQuery(Compound exp, Environment env, Globals globals)
    {
      // Query matching starts from the empty frame, not from a caller's frame.
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return this.MatchQueryElement(exp.car, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchQueryElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
        return this.MatchQueryValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchQueryValue(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // SymbolD gets the first element of the segment and Rest gets the remainder; an empty
        // segment gives the empty stream.
        cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.SymbolD, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      return this.BindQuerySegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable RunQuery(Environment env, Globals globals)
    {
      ((Sexp) env.defineVariable((Sexp) SymbolCatalog.NewModuleName, this.ResolveQueryHead(env, globals))).forceAllSolutions();
      // Calls GetDeclarationModuleNames with the Rest value as its one argument, then calls
      // ConsSegment with two arguments: the NewModuleName value and that result.
      return (env.lookupVariable((Sexp) SymbolCatalog.ConsSegment).apply((Flowable) env.lookupVariable((Sexp) SymbolCatalog.NewModuleName).crossCons((Flowable) env.lookupVariable((Sexp) SymbolCatalog.GetDeclarationModuleNames).apply((Flowable) env.lookupVariable((Sexp) SymbolCatalog.Rest).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
    }

    public Flowable ResolveQueryHead(Environment env, Globals globals)
    {
      // Only the head of the SymbolD value is inspected, and each branch below uses only the first
      // frame of a successful match.
      Sexp segment = env.lookupVariable((Sexp) SymbolCatalog.SymbolD).getHead();
      Flowable next = null;
      Frame cframe = PairFrame.nil;
      // The string-splitting form is tried before the plain Epair form, so a first argument that
      // is a string containing the DotChar is handled here rather than by CheckFunctorHead.
      if ((next = this.MatchFunctorTerm(segment, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) next.getHead());
        // Module holds the characters before the DotChar, passed as the only argument to
        // StringKeyword.
        return env.lookupVariable((Sexp) SymbolCatalog.StringKeyword).apply((Flowable) env.lookupVariable((Sexp) SymbolCatalog.Module).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
      }
      else if ((next = this.CheckFunctorHead(segment, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) next.getHead());
        // Module here is the first argument of the Epair term, returned as it is.
        return env.lookupVariable((Sexp) SymbolCatalog.Module);
      }
      else
      {
        next = (Flowable) PairFrame.nil;
        // Neither form matched, so nil is returned as the head.
        return (Flowable) Compound.nil;
      }
    }

    public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A non-null result from the functor check is used as a Compound whose cdr is the argument
      // list.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.Epair)) != null)
        return this.MatchFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        // Requires at least one argument; Module gets the first argument and SymbolT the rest.
        cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.Module, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      return this.BindFunctorArgs(exp, exp, cframe, env, globals);
    }

    public Flowable BindFunctorArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.SymbolT, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable MatchFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.Epair)) != null)
        return this.FlatMapArguments(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // An Epair term with no arguments cannot match.
      if (exp == Compound.nil)
        return KStream.theEmptyStream;
      Flowable next = this.MatchStringTerm(exp.car, cframe, env, globals);
      // Only the first argument is matched here; the remaining arguments, env and globals go to an
      // InternalFunction with index 1, which flatmap applies to each frame the first match yields.
      GenericInternalFunction f = new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { exp.cdr, env, globals });
      return next.flatmap((InternalFunction) f);
    }

    public Flowable MatchApplication(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.BindApplicationArgs(exp, exp, cframe, env, globals);
    }

    public Flowable BindApplicationArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // SymbolT is bound to the whole list, so this match has no failure case.
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.SymbolT, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable MatchStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is StringAtom)
        return this.MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.MatchStringSegments(exp, exp, cframe, env, globals);
    }

    public Flowable MatchStringSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe2 = cframe;
      Flowable next = null;
      SegmentAtom binding1;
      // Module collects the characters before a DotChar; it starts empty and grows by one
      // character per step.
      cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.Module, (Flowable) (binding1 = new SegmentAtom(iseg, exp))));
      while (exp != Compound.nil)
      {
        // For characters (a, DotChar, b), the try at a fails; then Module covers (a), the DotChar
        // is consumed, and SymbolS is bound to (b). A later DotChar is reached only through the
        // promise.
        if ((next = this.MatchStringRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
          return next.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 0, new object[] { exp, iseg, cframe2, env, globals }));
        exp = exp.cdr;
        binding1.setEnd(exp);
      }
      // exp is nil here, so this call yields the empty stream.
      return this.MatchStringRest(exp, cframe, env, globals);
    }

    public Flowable MatchStringRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The character at the split must be the DotChar; it is dropped and belongs to neither
      // Module nor SymbolS.
      if (exp != Compound.nil && exp.car.equalp((Sexp) TyperConstants.DotChar))
        exp = exp.cdr;
      else
        return KStream.theEmptyStream;
      return this.BindStringSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((Sexp) SymbolCatalog.SymbolS, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
    }

    public Flowable MatchEmptyQuery(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // Any one-element list succeeds with the empty frame and no bindings; the element itself is
      // not inspected.
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return (Flowable) cframe;
      else
        return KStream.theEmptyStream;
    }

    public Flowable ResolveRootVariable(Environment env, Globals globals)
    {
      // Calls the Segment procedure with an empty argument list.
      return env.lookupVariable((Sexp) SymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
    }
  }
}
