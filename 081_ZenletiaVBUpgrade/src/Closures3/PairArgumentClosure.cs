/*
 * Dispatches four project-information calls on the PThis object by closureid. Case 3 takes exactly
 * two arguments, which MatchKeywordAndModuleType binds to StrKeyword and ModuleType, and
 * IsKeywordInConflict then passes them on after PThis. Cases 0 to 2 take no arguments and call a
 * version query. Each matched case adjoins its frame to the closure's environment so the helper
 * can read its bindings by symbol, and an unmatched case ends in the shared fallback on exp.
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
  /// Project information queries for keyword conflicts and the target Visual Studio version.
  /// </summary>
  [System.Serializable]
  public class PairArgumentClosure : ClosureAtom
  {
    /// <summary>
    /// Selects the call: 0 is IsVs2019Version, 1 is IsVs2022Version, 2 is GetVsVersion and 3 is
    /// IsKeywordInConflict.
    /// </summary>
    public int closureid = 0;

    public PairArgumentClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }

    public Flowable MatchKeywordAndModuleType(Compound exp, Environment env, Globals globals)
    {
      // Arity is decided by Length here rather than by nil tests. For (k t), StrKeyword binds to k
      // and ModuleType binds to t, while (k) or (k t u) return the empty stream.
      if (exp.Length() != 2)
        return KStream.theEmptyStream;

      Frame frame = PairFrame.nil;
      frame = frame.addBinding(new Binding(SymbolCatalog.StrKeyword, (Flowable)exp.car));
      // Moving to cdr reaches the second element, which the length check above guarantees is
      // present.
      exp = exp.cdr;
      frame = frame.addBinding(new Binding(SymbolCatalog.ModuleType, (Flowable)exp.car));
      return frame;
    }

    public Flowable IsKeywordInConflict(Environment env, Globals globals)
    {
      // The callee receives (PThis, StrKeyword, ModuleType) in this order, and both argument
      // variables must come from the frame adjoined after a successful match.
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.StrKeyword).crossCons(
          env.lookupVariable(SymbolCatalog.ModuleType).crossCons((Flowable)Compound.nil)));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsKeywordInConflict).apply(arguments, (Flowable)null, globals);
    }

    public Flowable GetVsVersion(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetVsVersion).apply(arguments, (Flowable)null, globals);
    }

    public Flowable IsVs2022Version(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2022Version).apply(arguments, (Flowable)null, globals);
    }

    public Flowable IsVs2019Version(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2019Version).apply(arguments, (Flowable)null, globals);
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable match = null;
      // Only cases 0 to 2 read this flag, because case 3 checks arity through its matcher.
      bool noArguments = object.ReferenceEquals(args, Compound.nil);

      switch (closureid)
      {
        case 3:
          match = MatchKeywordAndModuleType(args, env, globals);
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = IsKeywordInConflict(env.adjoin((Frame)match.getHead()), globals);
          break;
        case 2:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = GetVsVersion(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 1:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2022Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 0:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2019Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
      }

      // For closureid 3 called with args (k), this block runs. CallXOperator gives the empty
      // stream, another symbol is returned as is, and anything else throws
      // OutOfTheLanguageException.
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
      // The copy keeps closureid and is bound to the environment passed in.
      return new PairArgumentClosure(closureid, env, null);
    }
  }
}
