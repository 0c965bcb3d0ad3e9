/*
 * Runs one of four project-information calls on the object bound to PThis, and closureid picks
 * which one when apply is called. Cases 1 to 3 accept only an empty argument list, and case 0
 * accepts exactly one argument, which MatchModuleName binds to ModuleName. A matched case adjoins
 * its frame to the closure's environment. The helper then reads its variables from that
 * environment and applies the function found under a SymbolCatalog symbol.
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
  /// Project information queries for the startup module and the Visual Studio 2010 target.
  /// </summary>
  [System.Serializable]
  public class MixedArityClosure : ClosureAtom
  {
    /// <summary>
    /// Picks the operation in apply: 0 is SetStartupModule, 1 is GetStartupModuleName, 2 is
    /// GetStartupModule and 3 is IsVs2010Version.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is not stored and only env reaches the base class, which is why getcopy can pass
    /// null here.
    /// </summary>
    public MixedArityClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }

    public Flowable IsVs2010Version(Environment env, Globals globals)
    {
      // The list holds just the PThis value, ended by Compound.nil, and the callee is given a null
      // exp.
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoIsVs2010Version).apply(arguments, (Flowable)null, globals);
    }

    public Flowable GetStartupModule(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetStartupModule).apply(arguments, (Flowable)null, globals);
    }

    public Flowable GetStartupModuleName(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil);
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetStartupModuleName).apply(arguments, (Flowable)null, globals);
    }

    public Flowable MatchModuleName(Compound exp, Environment env, Globals globals)
    {
      // Accepts exactly one argument, and nil is tested first so that cdr is read only from a
      // pair. For (m) ModuleName binds to m, while () or (a b) return the empty stream, which
      // apply treats as no match.
      if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
        return PairFrame.nil.addBinding(new Binding(SymbolCatalog.ModuleName, (Flowable)exp.car));
      return KStream.theEmptyStream;
    }

    public Flowable SetStartupModule(Environment env, Globals globals)
    {
      // Builds (PThis, ModuleName), so ModuleName must resolve from the frame that apply adjoins
      // after MatchModuleName succeeds.
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.ModuleName).crossCons((Flowable)Compound.nil));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoSetStartupModule).apply(arguments, (Flowable)null, globals);
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable match = null;
      bool noArguments = object.ReferenceEquals(args, Compound.nil);

      switch (closureid)
      {
        case 3:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = IsVs2010Version(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 2:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = GetStartupModule(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 1:
          if (noArguments)
          {
            match = PairFrame.nil;
            result = GetStartupModuleName(env.adjoin((Frame)match.getHead()), globals);
          }
          else
            match = KStream.theEmptyStream;
          break;
        case 0:
          match = MatchModuleName(args, env, globals);
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = SetStartupModule(env.adjoin((Frame)match.getHead()), globals);
          break;
      }

      // This fallback runs when the selected case did not match. The CallXOperator symbol yields
      // the empty stream, any other symbol is returned unchanged, and any other exp throws
      // OutOfTheLanguageException. An unknown closureid leaves match null, so this block is
      // skipped and apply returns null.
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
      return new MixedArityClosure(closureid, env, null);
    }
  }
}
