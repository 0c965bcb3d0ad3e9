/*
 * Implements a closure that matches its argument list against a pattern chosen by an integer id,
 * binds the matched parts into a frame, and computes a result in the closure's environment
 * extended with that frame. Ids 3 and 2 match segment atoms, while ids 1 and 0 bind a single
 * argument to DotnetReference. Each matcher returns either a frame or KStream.theEmptyStream, and
 * apply tests that result by reference. When the caller passes CallXOperator, results are produced
 * through flatmap with GenericInternalFunction continuations, which come back through call with a
 * numeric label and a state array. A failed match falls back to returning the expression,
 * returning an empty stream, or throwing.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
  [System.Serializable()]
  public class SegmentMatchClosure : ClosureAtom
  {
    /// <summary>
    /// Entry for id 3: starting from an empty frame, it matches the first argument as a segment.
    /// Each resulting frame then goes to call label 1 with the remaining arguments, so the tail can
    /// be checked. An empty argument list fails at once.
    /// </summary>
    public Flowable MatchList(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ( exp != Compound.nil )
      {
        return MatchSegment ( exp.car , cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable CompleteMatch(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // This is true only for a one-element list whose element is an empty segment. So the tail
      // (emptySeg) matches, but an empty tail or (emptySeg, x) does not.
      if ( !(exp == Compound.nil || exp.cdr != Compound.nil) )
      {
        if ( exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty() )
        {
          return cframe;
        }
        else
        {
          return KStream.theEmptyStream;
        }
        
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Non-segment arguments fail; a segment is split into its element list.
    /// </summary>
    public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ( exp is SegmentAtom )
      {
        return BindFirstAndContinue( ((SegmentAtom)exp) . segmentValue() , cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// For a segment holding (a b c), this binds NewArg to a and passes (b c) on. An empty segment
    /// fails, so id 3 needs at least one element.
    /// </summary>
    public Flowable BindFirstAndContinue(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ( exp != Compound.nil )
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.NewArg, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindSegmentRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// The rest of the list is wrapped in a new SegmentAtom and bound to RestNewArgs, even when
    /// that rest is empty.
    /// </summary>
    public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestNewArgs, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable ConsSegmentResults(Environment env, Globals globals)
    {
      // The env passed in must already hold the NewArg and RestNewArgs bindings from a match.
      // RenameArgumentsForDeclaration is applied to RestNewArgs and an empty Segment result, and
      // then Segment is applied to NewArg combined with that output.
      return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewArg).crossCons(env.lookupVariable(SymbolCatalog.RenameArgumentsForDeclaration).apply(env.lookupVariable(SymbolCatalog.RestNewArgs).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals ).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Id 2 matches exactly two arguments, and the first must be an empty segment. The second
    /// argument is not inspected, and nothing is bound, so the frame stays empty.
    /// </summary>
    public Flowable MatchEmptyPair(Compound exp, Environment env, Globals globals)
    {
      Frame cs = PairFrame.nil;
      if ( exp.Length() == 2 )
      {
        if ( exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty() )
        {
          exp = exp.cdr;
          exp = exp.cdr;
          return cs;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The result for id 2 is Segment applied to the empty list.
    /// </summary>
    public Flowable EmptyResult(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals ) ;
    }
    public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // Id 1 requires exactly one argument, and that argument must pass the functor check against
      // RefParamMarker.
      if ( !(exp == Compound.nil || exp.cdr != Compound.nil ))
      {
        return MatchFunctor ( exp.car , cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A non-null check result replaces exp and is cast to a Compound. Its cdr holds the
      // operands, and exactly one is accepted.
      if ( ( exp =  WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RefParamMarker) ) != null )
      {
        return BindSingleValue( ((Compound)exp).cdr , cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals )
    {
      if ( !(exp == Compound.nil || exp.cdr != Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.DotnetReference, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable LookupSingleValue(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.DotnetReference);
    }
    /// <summary>
    /// Id 0 binds its single argument to DotnetReference without further checks, so
    /// LookupFrameValue returns that argument unchanged.
    /// </summary>
    public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
    {
      Frame xs = PairFrame.nil;
      if ( ! ( exp == Compound.nil || exp.cdr != Compound.nil ))
      {
        xs = xs.addBinding(new Binding(SymbolCatalog.DotnetReference, exp.car));
        return xs;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable LookupFrameValue(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.DotnetReference) ;
    }
    #region x
    /// <summary>
    /// Resumes a flatmap continuation. Labels 2 and 0 extend the closure environment with the
    /// frame's head and compute the id 3 or id 1 result. Label 1 finishes the id 3 match, using
    /// state that holds the argument tail, environment and globals. Any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state,  Sexp arg)
    {
      switch(label)
      {
        case 2:
          // addjoinresult is a static field on InternalFunction, so every closure shares it
          // between this assignment and its use on the next line.
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
          return ConsSegmentResults(InternalFunction.addjoinresult, (Globals)state[0]);
        case 1:
          return CompleteMatch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        case 0:
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
          return LookupSingleValue(InternalFunction.addjoinresult, (Globals)state[0]);
      }
      return null;
    }
   

    /// <summary>
    /// Selects which matcher and which result apply runs; getcopy carries it over.
    /// </summary>
    public int closureid = 0;
    public SegmentMatchClosure(int cid, Environment env, Globals globals) : base( env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Any closureid outside 0 to 3 leaves frames null, so neither the match branches nor the
    /// fallback run, and null is returned.
    /// </summary>
    public override Flowable apply( Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable frames = null;
      switch(closureid)
      {
        case 3:
          frames = MatchList(args, env, globals);
          if ( frames != KStream.theEmptyStream )
          {
            // Without CallXOperator, only the first matching frame is used, and its result is
            // computed directly. With CallXOperator, every frame is mapped through call label 2.
            if ( exp != SymbolCatalog.CallXOperator )
            {

              result = ConsSegmentResults(env.adjoin((Frame) frames.getHead()), globals);
            }
            else
            {
              result = frames.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[]{globals }));
            }
          }
          break;
        case 2:
          frames = MatchEmptyPair(args, env, globals);
          if ( frames != KStream.theEmptyStream )
          {
            result = EmptyResult(env.adjoin((Frame) frames.getHead()), globals);
          }
          break;
        case 1:
          frames = MatchSingle(args, env, globals);
          if ( frames != KStream.theEmptyStream )
          {
            if ( exp != SymbolCatalog.CallXOperator )
            {
              result = LookupSingleValue(env.adjoin((Frame) frames.getHead()), globals);
            }
            else
            {
              result = frames.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{globals }));
            }
          }
          break;
        case 0:
          frames = BindSingleFrame(args, env, globals);
          if ( frames != KStream.theEmptyStream )
          {
            result = LookupFrameValue(env.adjoin((Frame) frames.getHead()), globals);
          }
          break;
      }
      // This is the fallback for a failed match, detected by reference comparison with the shared
      // empty stream.
      if ( frames == KStream.theEmptyStream )
      {
        if ( exp == SymbolCatalog.CallXOperator )
        {
          result = KStream.theEmptyStream;
        }
        else if ( exp is SymbolAtom )
        {
          // A symbol expression is returned as the result itself; any other expression raises
          // OutOfTheLanguageException.
          result = exp;
        }
        else
        {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }

    /// <summary>
    /// The copy keeps the id but binds to the given environment. The constructor does not use
    /// globals, so null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new SegmentMatchClosure(closureid, env, null);
    }
    #endregion
  }
}
