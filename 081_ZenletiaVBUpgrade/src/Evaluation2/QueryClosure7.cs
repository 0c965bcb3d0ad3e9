/*
 * Implements a compiled closure whose closureid picks one of four behaviours. In each case, apply
 * matches the argument list into a frame of bindings, adjoins that frame to the captured
 * environment and runs the matching body. Id 0 calls SegmentIncludesP on a type and on the
 * MapSegment of a fresh id-1 closure over a segment. Id 1 applies GetType, then GetInnerType, to
 * one argument. Id 2 reports an error about two types and yields FALSE. Id 3 finds each occurrence
 * of WellKnownAtoms.MinusOneAtom in the arguments as a lazy stream of frames, resumed through call
 * with a label and saved state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation2
{
  [System.Serializable]
  public class QueryClosure7: ClosureAtom
  {
    /// <summary>
    /// Selects the branch taken in apply; getcopy carries it into the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only env reaches the base class.
    /// </summary>
    public QueryClosure7(int cid, Environment env, Globals globals): base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Starts the scan with an empty frame, using the whole list as both the current position and
    /// the segment start.
    /// </summary>
    public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      return EvaluateSequence(exp, exp, frame, env, globals);
    }

    /// <summary>
    /// Example: for (a M b c), where M is MinusOneAtom, the first pass fails on a. The second pass
    /// matches with S1 spanning (a) and S2 bound to (b c). A promise then resumes scanning at (b
    /// c).
    /// </summary>
    public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // Keeps the frame without S1 so a resumed scan starts clean and builds its own SegmentAtom.
      Frame frame = cframe;
      Flowable res = null;
      // setEnd mutates this segment as the scan advances, so S1 ends at the matched position when
      // a frame is returned.
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
      while (exp != Compound.nil)
      {
        if ((res = EvaluateFirstGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
          return (Flowable)(res).interleave(new GenericPromise(this, 0, new object[]{exp, iseg, frame, env, globals}));
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      // Here exp is nil, so this returns the empty stream.
      return EvaluateFirstGoal(exp, cframe, env, globals);
    }

    public Flowable EvaluateFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The marker element itself belongs to neither S1 nor S2.
      if (exp != Compound.nil && exp.car.equalp((Sexp)WellKnownAtoms.MinusOneAtom))
        exp = exp.cdr;
      else
        return KStream.theEmptyStream;
      return BindSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // The returned frame serves directly as a one-element result stream.
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    public Flowable FalseResult(Environment env, Globals globals)
    {
      return Globals.FALSE;
    }

    public Flowable ParseTwoArgs(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      // Any other length returns the empty stream, which apply treats as no match.
      if (exp.Length() == 2)
      {
        frame = (Frame)frame.addBinding(new Binding(SymbolCatalog.Type1, (Flowable)((Sexp)exp.car)));
        exp = exp.cdr;
        frame = (Frame)frame.addBinding(new Binding(SymbolCatalog.Type2, (Flowable)((Sexp)exp.car)));
        exp = exp.cdr;
        return frame;
      }

      else
        return KStream.theEmptyStream;
    }

    public Flowable RunAssertion(Environment env, Globals globals)
    {
      // Passes the list (TypeExtendsUnexpectedParamsAtom Type1 Type2); forceAllSolutions makes the
      // report run before FALSE is returned.
      env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)WellKnownAtoms.TypeExtendsUnexpectedParamsAtom).crossCons((Flowable)(env.lookupVariable(SymbolCatalog.Type1).crossCons((Flowable)(env.lookupVariable(SymbolCatalog.Type2).crossCons((Flowable)(Compound.nil)))))), null, globals).forceAllSolutions();
      return Globals.FALSE;
    }

    public Flowable ParseArgPair(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (exp.Length() == 2)
      {
        frame = (Frame)frame.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable)((Sexp)exp.car)));
        exp = exp.cdr;
        frame = (Frame)frame.addBinding(new Binding(SymbolCatalog.Seg, (Flowable)((Sexp)exp.car)));
        exp = exp.cdr;
        return frame;
      }

      else
        return KStream.theEmptyStream;
    }

    public Flowable BuildQueryPlan(Environment env, Globals globals)
    {
      // Computes SegmentIncludesP(TypeSymbol, MapSegment(id-1 closure, Seg)), so each segment
      // element goes through the unary plan.
      return env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply((Flowable)(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Flowable)(env.lookupVariable(SymbolCatalog.MapSegment).apply((Flowable)(new QueryClosure7(1, env, globals).crossCons((Flowable)(env.lookupVariable(SymbolCatalog.Seg).crossCons((Flowable)(Compound.nil))))), null, globals).crossCons((Flowable)(Compound.nil))))), null, globals);
    }

    public Flowable ParseSingleArg(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      // Matches only a list of exactly one element.
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        frame = (Frame)frame.addBinding(new Binding(SymbolCatalog.X, (Flowable)((Sexp)exp.car)));
      else
        return KStream.theEmptyStream;
      return frame;
    }

    public Flowable BuildUnaryPlan(Environment env, Globals globals)
    {
      // Computes GetInnerType(GetType(X)).
      return env.lookupVariable(SymbolCatalog.GetInnerType).apply((Flowable)(env.lookupVariable(SymbolCatalog.GetType).apply((Flowable)(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)(Compound.nil))), null, globals).crossCons((Flowable)(Compound.nil))), null, globals);
    }

    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable res = null;
      switch (label)
      {
        case 1: 
          {
            // Stores the adjoined environment in a static field shared by every closure before
            // yielding FALSE for this frame.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            res = FalseResult(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
          }

        case 0: 
          {
            // The state layout matches the array built in EvaluateSequence; cdr skips the position
            // already matched.
            res = EvaluateSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
          }
      }
      return res;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable res = null;
      Flowable fargs = null;
      switch (closureid)
      {
        case 1: 
          {
            fargs = ParseSingleArg(args, env, globals);
            if (fargs != KStream.theEmptyStream)
              res = BuildUnaryPlan(env.adjoin((Frame)fargs.getHead()), globals);
            break;
          }

        case 3: 
          {
            fargs = EvaluateAlternatives(args, env, globals);
            if (fargs != KStream.theEmptyStream)
            {
              // Only a CallXOperator call consumes every matching frame; otherwise the first frame
              // alone is used.
              if (exp != SymbolCatalog.CallXOperator)
                res = FalseResult(env.adjoin((Frame)fargs.getHead()), globals);
              else
                res = fargs.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
            }

            break;
          }

        case 2: 
          {
            fargs = ParseTwoArgs(args, env, globals);
            if (fargs != KStream.theEmptyStream)
              res = RunAssertion(env.adjoin((Frame)fargs.getHead()), globals);
            break;
          }

        case 0: 
          {
            fargs = ParseArgPair(args, env, globals);
            if (fargs != KStream.theEmptyStream)
              res = BuildQueryPlan(env.adjoin((Frame)fargs.getHead()), globals);
            break;
          }
      }
      // When no pattern matched, a CallXOperator call yields no solutions, a symbol expression is
      // returned as is, and anything else throws.
      if (fargs == KStream.theEmptyStream)
      {
        if (exp == SymbolCatalog.CallXOperator)
          res = KStream.theEmptyStream;
        else if (exp is SymbolAtom)
          res = exp;
        else
          throw new OutOfTheLanguageException(exp);
      }

      return res;
    }

    public override ClosureAtom getcopy(Environment env)
    {
      // Passing null globals is harmless because the constructor ignores that argument.
      return new QueryClosure7(closureid, env, null);
    }
  }

}
