/*
 * Defines two closure types, QueryClosure3 and RuleClosure4, that the evaluator calls through
 * apply with an argument list, the caller's exp and globals. Each instance keeps an id from 0 to 3
 * that picks one of four bind/run pairs. The bind step accepts only a one-element list and binds
 * XSymbol to that element in a new frame. The run step then works in the closure's environment
 * adjoined with that frame: it applies the procedure found under EwiLog and forces it, then
 * applies the procedure found under IdKeyword to a one-element list that is cached in a
 * MigrationConstants field. When binding fails, apply returns the empty stream, returns exp
 * itself, or throws, depending on exp.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.parser.sexpressions;

  /// <summary>
  /// Closure whose four branches differ only in the MigrationConstants values they pass; the branch
  /// is fixed by closureid at construction.
  /// </summary>
  [Serializable]
  public class QueryClosure3: ClosureAtom {
    /// <summary>
    /// Returns a frame binding XSymbol to the single argument, or KStream.theEmptyStream as a
    /// failure marker that apply compares by reference.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      // True only for a one-element list: for (a) it binds XSymbol to a, while () and (a b) both
      // fall to the empty stream.
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Runs the branch chosen by closureid 3 in the environment that already holds the XSymbol
    /// binding; both procedures are looked up by name at call time, so they come from env or the
    /// frames it encloses.
    /// </summary>
    public Flowable RunFirstQuery(Environment env, Globals globals) {
      // Builds an argument by chained crossCons from the UndeclaredConstantLog value, z1245269 and
      // z1245119, applies EwiLog's procedure to it, and forces every solution of the result; that
      // result is then dropped, so only the call's effects matter.
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245269).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      // The one-element list (z1245269) is built on the first call and stored in the static
      // m245270, so later calls from any instance reuse that same Compound object.
      if (MigrationConstants.m245270 != null) arguments = MigrationConstants.m245270;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245269), Compound.nil); MigrationConstants.m245270 = arguments; }
      // The IdKeyword procedure's result is the closure's result; null is passed as its exp
      // argument.
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstQuery, but with z1245261 as the constant and m245262 as the cache.
    /// </summary>
    public Flowable RunSecondQuery(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245261).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245262 != null) arguments = MigrationConstants.m245262;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245261), Compound.nil); MigrationConstants.m245262 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstQuery, but with z1245255 as the constant and m245256 as the cache.
    /// </summary>
    public Flowable RunThirdQuery(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245255).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245256 != null) arguments = MigrationConstants.m245256;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245255), Compound.nil); MigrationConstants.m245256 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstQuery, but with z1245249 as the constant and m245250 as the cache.
    /// </summary>
    public Flowable RunFourthQuery(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245249).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245250 != null) arguments = MigrationConstants.m245250;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245249), Compound.nil); MigrationConstants.m245250 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    /// <summary>
    /// Picks the branch in reverse order: 3 runs the First pair and 0 runs the Fourth.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Globals is taken but not stored; only env reaches the base class.
    /// </summary>
    public QueryClosure3(int cid, Environment env, Globals globals): base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Dispatches on closureid to a bind/run pair, then handles a failed bind using the caller's
    /// exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null, theEnv = null;
      switch (closureid) {
        case 3:
          theEnv = BindFirstArgument(args, env, globals);
          // Runs the query only after a successful bind, in env adjoined with the frame taken as
          // the head of the bind result.
          if (theEnv != KStream.theEmptyStream) { result = RunFirstQuery(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 2:
          theEnv = BindSecondArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunSecondQuery(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 1:
          theEnv = BindThirdArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunThirdQuery(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 0:
          theEnv = BindFourthArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunFourthQuery(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
    }
      // Reached with a failed bind; an id outside 0 to 3 matches no case, so theEnv stays null,
      // this block is skipped and apply returns null.
      if (theEnv == KStream.theEmptyStream) {
        // When exp is CallXOperatorSymbol, the failure comes back as the empty stream; any other
        // symbol is returned unchanged, and a non-symbol exp throws OutOfTheLanguageException.
        if (exp == SymbolCatalog.CallXOperatorSymbol) { result = KStream.theEmptyStream; } else {
        if (exp is SymbolAtom) { result = exp; } else {
        throw new OutOfTheLanguageException(exp);
        }
        }
      }
      return result;
    }
    /// <summary>
    /// Builds a new closure with the same id over a different environment; null globals is harmless
    /// here because the constructor ignores them.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new QueryClosure3(closureid, env, null);
    }
  }

  /// <summary>
  /// Same shape as QueryClosure3: one-argument binding to XSymbol, four branches chosen by
  /// closureid, each with its own constants and cache fields.
  /// </summary>
  [Serializable]
  public class RuleClosure4: ClosureAtom {
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// For closureid 3, forces EwiLog's procedure on an argument made from the
    /// UndeclaredConstantLog value, z1245243 and z1245119, then applies IdKeyword's procedure to
    /// (z1245243).
    /// </summary>
    public Flowable RunFirstRule(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245243).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      // The list is created on first use and stored in the static m245244 for reuse by later
      // calls.
      if (MigrationConstants.m245244 != null) arguments = MigrationConstants.m245244;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245243), Compound.nil); MigrationConstants.m245244 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstRule, but with z1245235 as the constant and m245236 as the cache.
    /// </summary>
    public Flowable RunSecondRule(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245235).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245236 != null) arguments = MigrationConstants.m245236;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245235), Compound.nil); MigrationConstants.m245236 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstRule, but with z1245229 as the constant and m245230 as the cache.
    /// </summary>
    public Flowable RunThirdRule(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245229).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245230 != null) arguments = MigrationConstants.m245230;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245229), Compound.nil); MigrationConstants.m245230 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
        frame = frame.addBinding(new Binding((SymbolCatalog.XSymbol), (Flowable) exp.car));
        return frame;
      } else { return KStream.theEmptyStream; }
    }
    /// <summary>
    /// Same steps as RunFirstRule, but with z1245223 as the constant and m245224 as the cache.
    /// </summary>
    public Flowable RunFourthRule(Environment env, Globals globals) {
      env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245223).crossCons(((Sexp) MigrationConstants.z1245119).crossCons(Compound.nil))), null, globals).forceAllSolutions();
      Flowable exp = ((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword));
      Compound arguments;
      if (MigrationConstants.m245224 != null) arguments = MigrationConstants.m245224;
      else { arguments = new Compound(((Sexp) MigrationConstants.z1245223), Compound.nil); MigrationConstants.m245224 = arguments; }
      return exp.apply(arguments, null, globals);
    }
    public int closureid = 0;
    public RuleClosure4(int cid, Environment env, Globals globals): base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Same dispatch as QueryClosure3.apply: id 3 to 0 select the First to Fourth rule, and a
    /// failed bind yields the empty stream, exp itself, or an exception.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null, theEnv = null;
      switch (closureid) {
        case 3:
          theEnv = BindFirstArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunFirstRule(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 2:
          theEnv = BindSecondArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunSecondRule(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 1:
          theEnv = BindThirdArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunThirdRule(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
        case 0:
          theEnv = BindFourthArgument(args, env, globals);
          if (theEnv != KStream.theEmptyStream) { result = RunFourthRule(env.adjoin((Frame) theEnv.getHead()), globals); }
          break;
    }
      // An unmatched id leaves theEnv null, so the failure handling is skipped and null is
      // returned.
      if (theEnv == KStream.theEmptyStream) {
        if (exp == SymbolCatalog.CallXOperatorSymbol) { result = KStream.theEmptyStream; } else {
        if (exp is SymbolAtom) { result = exp; } else {
        throw new OutOfTheLanguageException(exp);
        }
        }
      }
      return result;
    }
    /// <summary>
    /// The copy keeps closureid and takes the given environment, so it runs the same branch against
    /// different bindings.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new RuleClosure4(closureid, env, null);
    }
  }
}
