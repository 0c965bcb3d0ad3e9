/*
 * Three rule families plug into the Kablok evaluator, and each pairs a type constructor with a
 * closure class. SingleArgConstructor matches exactly one argument, RestArgsConstructor matches
 * one or more, and EmptyArgConstructor matches none. Each match turns the argument list into a
 * frame of bindings (Cond, or Name plus Value), which the paired Run later reads back from its
 * environment. On first execbody for an environment, each constructor registers three closures of
 * its class under GetStr, Lprint and ToResSymbol, with ids 0, 1 and 2. Each closure's apply
 * dispatches on that id to a fixed empty-string result, a fixed directive token, or Run. Shared
 * state is limited to environment variables such as Result, SpecStmt and OptionsBase, plus two
 * compounds cached in static VbTokens fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures23
{
  /// <summary>
  /// Closure whose behaviour is fixed at construction by closureid: in apply, id 0 returns
  /// GetFalseResult, 1 returns GetTrueResult and 2 runs Run. SingleArgConstructor.execbody builds
  /// one instance of each id.
  /// </summary>
  [System.Serializable]
  public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Defines Result as nil and raises SpecStmt to TRUE. It then computes g from Cond, the name
    /// SingleArgConstructor.match binds, stores g into Result, lowers SpecStmt to FALSE and returns
    /// Result as looked up again. A numeric Cond is folded to a literal TRUE or FALSE list. A
    /// non-numeric Cond goes through ArrowRes when the head of GenerateCsharp is the FALSE object,
    /// and through ProcessDirectiveCondition otherwise. In every case the result is handed to
    /// CcIfKeyword.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      // SpecStmt stays TRUE for the whole computation of Result. If any lookup or apply below
      // throws, execution never reaches the reset to FALSE, so SpecStmt is left TRUE.
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
      // a and b are only aliases for env and the Result symbol; they are used in the final
      // setVariable.
      Zenletia.Kablok.Runtime.evaluator.environments.Environment a = env;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
      b =
        (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result;
      // Every branch of the nested conditional below assigns g, so it is always set before Result
      // is written.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;
      // The first else belongs to the inner IsEqual test and the second to this IsNumber test.
      // Truth is decided by reference inequality with the Globals.FALSE object, so any other head,
      // nil included, counts as true.
      if
      (
        (object)env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.IsNumber).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Cond).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
      )
      if
      (
        (object)env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.IsEqual).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Cond).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbTokens.ZeroInteger).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
      )
      {
        // Cond is a number equal to zero, so CcIfKeyword receives the one-element list (FALSE).
        // Example: Cond = 0 makes both IsNumber and IsEqual(0, 0) true, and this branch runs.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.CcIfKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound d;
        // The (FALSE) list is built on first use and kept in the static
        // VbTokens.ReservedCompound4. Every later call, from any instance, passes that same
        // object.
        if ((object)VbTokens.ReservedCompound4 != null)
        d = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VbTokens.ReservedCompound4;
        else
        {
          d =
          new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          VbTokens.ReservedCompound4 = d;
        }
        g = c.apply(d, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      else
      {
        // Cond is a number other than zero, for example 5: IsEqual yields FALSE, so CcIfKeyword
        // receives (TRUE) instead.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        KeywordSymbols.CcIfKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;
        // Same lazy caching as the zero branch, this time in VbTokens.ReservedCompound6.
        if ((object)VbTokens.ReservedCompound6 != null)
        f = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)VbTokens.ReservedCompound6;
        else
        {
          f =
          new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          VbTokens.ReservedCompound6 = f;
        }
        g = e.apply(f, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      else
      g =
      (object)env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.GenerateCsharp).getHead() ==
      (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
      ?
      env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.CcIfKeyword).apply(
      env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.ArrowRes).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.Cond).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
      :
      env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.CcIfKeyword).apply(
      env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.Cond).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      // Overwrites the nil that Run defined at its start, so the returned Result is g unless
      // CcIfKeyword's evaluation itself changed Result.
      a.setVariable(b, g).forceAllSolutions();
      // Lowers SpecStmt only after Result is stored, so code that runs while Result is being
      // computed still sees TRUE.
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
      return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result);
    }
    /// <summary>
    /// Ignores both arguments and always returns VbTokens.IfDirective; apply with id 1 reaches it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.IfDirective; }
    /// <summary>
    /// Ignores both arguments and always returns VbTokens.EmptyString; apply with id 0 reaches it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.EmptyString; }
    /// <summary>
    /// Selects the case in apply. Only 0, 1 and 2 have cases.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env reaches the base class; globals is not stored, which is why getcopy can pass null.
    /// </summary>
    public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Every id accepts only an empty argument list. Otherwise the call falls through to the
    /// rejection rules after the switch, which depend on exp. a carries the result and b records
    /// whether args was accepted.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
      bool d;
      switch (closureid)
      {
    case 2:
      // d is true when at least one argument was passed, which this closure rejects.
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        // b is set to PairFrame.nil so the later emptiness test passes. The head of PairFrame.nil
        // is adjoined to env, and Run works in that extended environment.
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        Run
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    // Same empty-argument rule as case 2; on success the result is the constant from
    // GetTrueResult.
    case 1:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetTrueResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    // Same empty-argument rule; on success the result is the constant from GetFalseResult.
    case 0:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetFalseResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
      }
      // b is theEmptyStream only when args was non-empty. An id outside 0–2 leaves both a and b
      // null, skips this block and returns null.
      d = ! ((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if (! d)
      {
        // When exp is the very CallXOperator symbol object, the rejection result is the empty
        // stream.
        d = !((object)exp == (object)KeywordSymbols.CallXOperator);
        if (! d) { a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        else
        {
          // Any other SymbolAtom exp is returned unchanged. A non-symbol exp, null included,
          // raises OutOfTheLanguageException. Example: args (x) with exp null throws.
          d =
          !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if (! d) { a = exp; }
          else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
        }
      }
      return a;
    }
    /// <summary>
    /// The copy keeps closureid but closes over the given env. Globals is passed as null because
    /// the constructor never uses it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new
      RuleClosure(closureid,
      env, null);
    }
  }
  /// <summary>
  /// Type constructor under the CcIfMarker functor. It matches exactly one argument, binds it as
  /// Cond, and installs RuleClosure methods into its environment.
  /// </summary>
  [System.Serializable]
  public class SingleArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Binds functor in env to a new instance. The constructor has by then also bound VbDirective
    /// in env to that same instance.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SingleArgConstructor(env, globals));
    }
    /// <summary>
    /// The IsInitialized guard means the three methods are defined at most once per environment;
    /// later calls do nothing.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! env.IsInitialized())
      {
        // Ids decide behaviour: GetStr gets id 0 (empty string), Lprint gets id 1 (IfDirective),
        // and ToResSymbol gets id 2 (Run).
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        KeywordSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        new
        RuleClosure(0, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        KeywordSymbols.Lprint, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        new
        RuleClosure(1, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        KeywordSymbols.ToResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        new
        RuleClosure(2, env, globals));
      }
    }
    /// <summary>
    /// Succeeds only when exp is non-nil and its cdr is nil. Examples: (X) gives a frame with Cond
    /// bound to X, while both () and (X Y) give the empty stream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true :
      !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        // The single element is bound under Cond, the name RuleClosure.Run looks up.
        a =
        a.addBinding(new
        Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        KeywordSymbols.Cond, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return a;
      }
      else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
    }
    /// <summary>
    /// Sets the inherited env, globals and type fields, then defines VbDirective in e as this
    /// instance. RestArgsConstructor defines the same name, so if both are built in one
    /// environment, the later definition is what that name holds.
    /// </summary>
    public SingleArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
      : base((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
    KeywordSymbols.CcIfMarker)
    {
      env = e;
      globals = g;
      type = KeywordSymbols.VbDirective;
      e.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.VbDirective, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      this);
    }
  }
  /// <summary>
  /// Closure with the same id dispatch as RuleClosure. Its Run computes Result from Name and Value,
  /// which RestArgsConstructor.match binds, and id 1 yields DefineDirective.
  /// </summary>
  [System.Serializable]
  public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Same outline as RuleClosure.Run: Result starts as nil and SpecStmt is TRUE while the body
    /// runs. Here the body renames Name and then derives Result from Name and Value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
      // Name is replaced by its image under ExtensibilityRenamingDirectives. This must come first,
      // because the next step reads the renamed Name.
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Name, env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.ExtensibilityRenamingDirectives).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
      // Name is consed onto ArrowRes(Value) appended to nil, so CcConstKeyword receives the
      // renamed Name followed by the elements of that result. Example: Name N and an ArrowRes
      // result (r1 r2) give the argument list (N r1 r2).
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result, env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.CcConstKeyword).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Name).crossCons(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.ArrowRes).apply(env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
      // Reset only after Result is stored, matching RuleClosure.Run; an exception earlier leaves
      // SpecStmt TRUE.
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.SpecStmt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
      return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Result);
    }
    /// <summary>
    /// Ignores its arguments and always returns VbTokens.DefineDirective; apply with id 1 reaches
    /// it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.DefineDirective; }
    /// <summary>
    /// Ignores its arguments and always returns VbTokens.EmptyString; apply with id 0 reaches it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.EmptyString; }
    /// <summary>
    /// Chooses the branch in apply; only 0, 1 and 2 are handled.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env is passed on to the base class; globals is dropped.
    /// </summary>
    public AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Same protocol as RuleClosure.apply: an empty args list runs the id's method, and a non-empty
    /// one falls to the rules after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
      bool d;
      switch (closureid)
      {
    case 2:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        // PairFrame.nil marks acceptance, and its head is adjoined to env to form the environment
        // Run works in.
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        Run
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    case 1:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetTrueResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    case 0:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetFalseResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
      }
      // Only a rejected non-empty args list reaches the block below; an unhandled id returns null.
      d = ! ((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if (! d)
      {
        // exp equal to CallXOperator yields the empty stream, a SymbolAtom yields exp itself, and
        // anything else throws OutOfTheLanguageException.
        d = !((object)exp == (object)KeywordSymbols.CallXOperator);
        if (! d) { a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        else
        {
          d =
          !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if (! d) { a = exp; }
          else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
        }
      }
      return a;
    }
    /// <summary>
    /// Rebinds the same id to a new environment; null globals is never read.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new
      AppendClosure(closureid,
      env, null);
    }
  }
  /// <summary>
  /// Type constructor under the CcConstMarker functor. It needs at least one argument: the first is
  /// bound as Name and the rest as a segment under Value. It installs AppendClosure methods.
  /// </summary>
  [System.Serializable]
  public class RestArgsConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Binds functor to a new instance; VbDirective is also bound to it by the constructor.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RestArgsConstructor(env, globals));
    }
    /// <summary>
    /// Registers ids 0, 1 and 2 under GetStr, Lprint and ToResSymbol, and only on the first call
    /// for an uninitialised environment.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! env.IsInitialized())
      {
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AppendClosure(0, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Lprint, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AppendClosure(1, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.ToResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AppendClosure(2, env, globals));
      }
    }
    /// <summary>
    /// Rejects only the empty list. Example: (N a b) binds Name to N and Value to a segment over (a
    /// b), while (N) binds Value to a segment over nil.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        a =
        a.addBinding(new
        Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        // Drops the first element so that only the remaining arguments become the Value segment.
        exp = exp.cdr;
      }
      else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      // The remaining list is passed as both the exp and iseg arguments.
      return
      AddSegmentBinding
      (exp, exp, a,
      env, globals);
    }
    /// <summary>
    /// Adds a Value binding to cframe holding a SegmentAtom over exp with a nil tail, and returns
    /// the extended frame as the match result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return
      cframe =
      cframe.addBinding(new
      Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      new
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Sets type to VbDirective and defines VbDirective in e as this instance, the same name
    /// SingleArgConstructor uses.
    /// </summary>
    public RestArgsConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
      : base((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.CcConstMarker)
    {
      env = e;
      globals = g;
      type = KeywordSymbols.VbDirective;
      e.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.VbDirective, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      this);
    }
  }
  /// <summary>
  /// Closure with the same id dispatch as the others. Its Run sets OptionsBase to zero and
  /// delegates to OptionBase0Keyword; id 1 yields OptionBase0Statement.
  /// </summary>
  [System.Serializable]
  public class StartClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Unlike the other Run methods, this one neither defines Result nor touches SpecStmt. The
    /// returned stream is whatever OptionBase0Keyword produces.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.setVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.OptionsBase, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbTokens.ZeroInteger).forceAllSolutions();
      // OptionBase0Keyword is applied with an empty argument list and a null exp, after
      // OptionsBase already holds zero.
      return env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.OptionBase0Keyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
    /// <summary>
    /// Ignores its arguments and always returns VbTokens.OptionBase0Statement; apply with id 1
    /// reaches it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.OptionBase0Statement; }
    /// <summary>
    /// Ignores its arguments and always returns VbTokens.EmptyString; apply with id 0 reaches it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return VbTokens.EmptyString; }
    public int closureid = 0;
    /// <summary>
    /// Keeps only cid and passes env to the base; globals is unused.
    /// </summary>
    public StartClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Same protocol as the other closures: only an empty args list runs the id's method.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
      bool d;
      switch (closureid)
      {
    case 2:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        Run
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    case 1:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetTrueResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
    case 0:
      d = ! ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! d)
      {
        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        a =
        GetFalseResult
        (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),
         globals);
      }
      else { b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      break;
      }
      // A non-empty args list resolves through exp. CallXOperator gives the empty stream, other
      // symbols are returned as they are, and all other values throw OutOfTheLanguageException.
      d = ! ((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if (! d)
      {
        d = !((object)exp == (object)KeywordSymbols.CallXOperator);
        if (! d) { a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        else
        {
          d =
          !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if (! d) { a = exp; }
          else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
        }
      }
      return a;
    }
    /// <summary>
    /// Copies the id onto a new environment; globals is passed as null because the constructor
    /// ignores it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new
      StartClosure(closureid,
      env, null);
    }
  }
  /// <summary>
  /// Type constructor under the OptionBase0Marker functor, with type VbOption. It matches only an
  /// empty argument list and installs StartClosure methods.
  /// </summary>
  [System.Serializable]
  public class EmptyArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Binds functor to a new instance; the constructor has also bound VbOption to it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EmptyArgConstructor(env, globals));
    }
    /// <summary>
    /// Same once-per-environment registration guard as the other constructors, here with
    /// StartClosure ids 0, 1 and 2.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! env.IsInitialized())
      {
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StartClosure(0, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.Lprint, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StartClosure(1, env, globals));
        env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)KeywordSymbols.ToResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StartClosure(2, env, globals));
      }
    }
    /// <summary>
    /// Success returns the empty frame PairFrame.nil, since there is nothing to bind. Example: ()
    /// matches, while (x) yields the empty stream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return a; }
      else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
    }
    /// <summary>
    /// Sets type to VbOption rather than VbDirective and defines VbOption in e as this instance.
    /// </summary>
    public EmptyArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
      : base((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
    KeywordSymbols.OptionBase0Marker)
    {
      env = e;
      globals = g;
      type = KeywordSymbols.VbOption;
      e.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      KeywordSymbols.VbOption, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
      this);
    }
  }
}
