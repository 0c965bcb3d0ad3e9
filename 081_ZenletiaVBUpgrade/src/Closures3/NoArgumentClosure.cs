/*
 * Answers four version queries about the object bound to PThis, one for each closureid, and every
 * case accepts only an empty argument list. When args is nil, apply adjoins the frame taken from
 * PairFrame.nil to the closure's environment. The chosen helper then applies the function bound to
 * its SymbolCatalog symbol to a one-element list holding the PThis value. Any arguments make the
 * match fail and send control to the shared fallback on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures3
{
  /// <summary>
  /// Project information queries without arguments that test the target Visual Studio version.
  /// </summary>
  [System.Serializable]
  public class NoArgumentClosure : ClosureAtom
  {
    /// <summary>
    /// Selects the query: 0 is IsVs2012Version, 1 is IsVs2013Version, 2 is IsVs2015Version and 3 is
    /// IsVs2017Version. Any other value matches no case, so apply returns null.
    /// </summary>
    public int closureid = 0;

    public NoArgumentClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }

    public Flowable IsVs2017Version(Environment env, Globals globals)
    {
      // No argument is bound for these cases, so PThis must resolve through the environment the
      // closure captured.
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2017Version).apply(arguments, (Flowable)null, globals);
    }

    public Flowable IsVs2015Version(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2015Version).apply(arguments, (Flowable)null, globals);
    }

    public Flowable IsVs2013Version(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2013Version).apply(arguments, (Flowable)null, globals);
    }

    public Flowable IsVs2012Version(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2012Version).apply(arguments, (Flowable)null, globals);
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable match = null;
      // Only the Compound.nil instance itself counts as no arguments, because the test compares
      // references.
      bool noArguments = object.ReferenceEquals(args, Compound.nil);

      switch (closureid)
      {
        case 3:
          // With args (x), match becomes the empty stream and IsVs2017Version is not called.
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2017Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 2:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2015Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 1:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2013Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 0:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2012Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
      }

      // For example, closureid 2 with args (x) returns exp when exp is a symbol s. It returns the
      // empty stream when exp is CallXOperator and throws when exp is not a SymbolAtom.
      if (object.ReferenceEquals(match, KStream.theEmptyStream))
      {
        if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
          result = KStream.theEmptyStream;
        else if (exp is SymbolAtom)
          result = exp;
        else
          throw new OutOfTheLanguageException(exp);
      }
      return result;
    }

    public override ClosureAtom getcopy(Environment env)
    {
      // Only closureid and the given environment carry over to the copy.
      return new NoArgumentClosure(closureid, env, null);
    }
  }
}
