/*
 * Dispatches four project-information calls on the PThis object by closureid, and each call takes
 * exactly one argument. Every case pairs a matcher, which binds the argument under its own symbol,
 * with a helper. The helper reads PThis and that symbol from the adjoined environment and applies
 * the function bound to a SymbolCatalog symbol. MatchInheritanceSignature and MatchPmeSignature
 * both bind StrSignature, so GetInheritanceModifier and GetPmeName read the same variable. A
 * failed match goes to the shared fallback on exp.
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
  /// Project information queries that take a single argument.
  /// </summary>
  [System.Serializable]
  public class SingleArgumentClosure : ClosureAtom
  {
    /// <summary>
    /// Selects the call: 0 is GetPmeName, 1 is GetInheritanceModifier, 2 is GetRenamedIdentifier
    /// and 3 is CreateTargetModule.
    /// </summary>
    public int closureid = 0;

    public SingleArgumentClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }

    public Flowable MatchFilename(Compound exp, Environment env, Globals globals)
    {
      // Tests for one argument. For args (f), Filename binds to f, while () fails the nil check
      // and (f g) fails the cdr check, and both return the empty stream.
      if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
        return PairFrame.nil.addBinding(new Binding(SymbolCatalog.Filename, (Flowable)exp.car));
      return KStream.theEmptyStream;
    }

    public Flowable CreateTargetModule(Environment env, Globals globals)
    {
      // Passes (PThis, Filename), with Filename resolved from the frame that apply adjoins after
      // MatchFilename succeeds.
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.Filename).crossCons((Flowable)Compound.nil));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoKcreateTargetModule).apply(arguments, (Flowable)null, globals);
    }

    public Flowable MatchName(Compound exp, Environment env, Globals globals)
    {
      // Uses the same one-argument test as MatchFilename but binds the argument to Name, which
      // GetRenamedIdentifier reads.
      if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
        return PairFrame.nil.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
      return KStream.theEmptyStream;
    }

    public Flowable GetRenamedIdentifier(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetRenamedIdentifier).apply(arguments, (Flowable)null, globals);
    }

    public Flowable MatchInheritanceSignature(Compound exp, Environment env, Globals globals)
    {
      // Binds StrSignature, the variable that GetInheritanceModifier passes after PThis.
      if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
        return PairFrame.nil.addBinding(new Binding(SymbolCatalog.StrSignature, (Flowable)exp.car));
      return KStream.theEmptyStream;
    }

    public Flowable GetInheritanceModifier(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.StrSignature).crossCons((Flowable)Compound.nil));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetInheritanceModifier).apply(arguments, (Flowable)null, globals);
    }

    public Flowable MatchPmeSignature(Compound exp, Environment env, Globals globals)
    {
      // Has the same body as MatchInheritanceSignature; the two differ only in which case of apply
      // calls them.
      if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
        return PairFrame.nil.addBinding(new Binding(SymbolCatalog.StrSignature, (Flowable)exp.car));
      return KStream.theEmptyStream;
    }

    public Flowable GetPmeName(Environment env, Globals globals)
    {
      Flowable arguments = env.lookupVariable(SymbolCatalog.PThis).crossCons(
        env.lookupVariable(SymbolCatalog.StrSignature).crossCons((Flowable)Compound.nil));
      return env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetPmeName).apply(arguments, (Flowable)null, globals);
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      // There is no empty-args flag here, because every case goes through a matcher.
      Flowable match = null;

      switch (closureid)
      {
        case 3:
          match = MatchFilename(args, env, globals);
          // The helper runs only on a match, so result stays null until the fallback below sets
          // it.
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = CreateTargetModule(env.adjoin((Frame)match.getHead()), globals);
          break;
        case 2:
          match = MatchName(args, env, globals);
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = GetRenamedIdentifier(env.adjoin((Frame)match.getHead()), globals);
          break;
        case 1:
          match = MatchInheritanceSignature(args, env, globals);
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = GetInheritanceModifier(env.adjoin((Frame)match.getHead()), globals);
          break;
        case 0:
          match = MatchPmeSignature(args, env, globals);
          if (!object.ReferenceEquals(match, KStream.theEmptyStream))
            result = GetPmeName(env.adjoin((Frame)match.getHead()), globals);
          break;
      }

      // For example, closureid 1 called with no arguments returns exp when exp is a symbol s. It
      // throws OutOfTheLanguageException when exp is not a SymbolAtom.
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
      // Only closureid and the new environment pass to the copy.
      return new SingleArgumentClosure(closureid, env, null);
    }
  }
}
