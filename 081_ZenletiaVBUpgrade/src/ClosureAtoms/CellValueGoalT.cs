/*
 * Provides two closure atoms that each answer one of four fixed goals. A closure matches its
 * argument list and, on success, calls the goal procedure found in its environment with a single
 * cached constant. Each instance picks its goal through closureid, so apply dispatches to one
 * Match/Apply pair. The Match method accepts exactly one argument and returns a binding frame, or
 * the empty stream when the count is wrong; apply adjoins that frame to the closure's environment
 * before the Apply method runs. When matching fails, exp decides the outcome: the fail symbol
 * yields the empty stream, another symbol is returned unchanged, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.ClosureAtoms {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  /// <summary>
  /// Goal closure whose closureid chooses among the use-compare-option (3), string (2), single (1)
  /// and decimal (0) constants.
  /// </summary>
  [Serializable]
  public class CellValueGoalT : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Runs the match for this closure's id. For example, with closureid 2 and args holding one
    /// element, MatchStringType returns a frame, which is adjoined to env so ApplyStringType runs
    /// with it. An id outside 0 to 3 matches no case, leaves ZZ null and so returns null without
    /// reaching the fallback.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable result = null;
      Flowable ZZ = null;
      switch (closureid) {
        case 3:
          ZZ = MatchUseCompareOption(args, env, globals);
          // The empty stream is the failure signal from every Match method, so only a non-empty
          // result proceeds to Apply.
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyUseCompareOption(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 2:
          ZZ = MatchStringType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyStringType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 1:
          ZZ = MatchSingleType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplySingleType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 0:
          ZZ = MatchDecimalType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyDecimalType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
      }
      // Reached only after a failed match; a null ZZ from an unknown id skips this block.
      if (ZZ == KStream.theEmptyStream) {
        // The casts to object force an identity test, so only the shared fail symbol instance
        // turns a failure into an empty result stream.
        if ((object) exp == (object) SymbolNames.FailSymbol) {
          result = KStream.theEmptyStream;
        } else if (exp is SymbolAtom) {
          // Any other symbol is handed back unchanged as the result.
          result = exp;
        } else {
          // A non-symbol exp, including null, has no failure answer here, so evaluation stops with
          // an exception carrying exp.
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    /// <summary>
    /// Selects the goal in apply; set by the constructor and carried over by getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env is passed to the base ClosureAtom; globals is not kept by this constructor.
    /// </summary>
    public CellValueGoalT(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Rebinds the same goal to another environment; passes null globals, which the constructor
    /// does not read.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return (new CellValueGoalT(closureid, env, null));
    }
    /// <summary>
    /// Succeeds only for a one-element list: nil, or a list whose tail is not nil, fails. For args
    /// (x) the frame binds ArgumentVariable to x.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUseCompareOption(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      // Empty then-branch: failure falls through to the empty-stream return below.
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        // The cast throws if the single element is not a Flowable.
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Calls the goal procedure from env, which by now includes the frame from
    /// MatchUseCompareOption, with a one-element list holding the use-compare-option key.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUseCompareOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // GoalProcedure must be bound in env or an enclosing environment for the handler call below
      // to work.
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      // The list is built on the first call and stored in a static field of VbConstantMappings, so
      // every later call from any instance reuses that same Compound.
      if ((object) VbConstantMappings.ReservedCompound046 != null) {
        arguments = VbConstantMappings.ReservedCompound046;
      } else {
        arguments = new Compound(VbConstantMappings.UseCompareOptionKey, Compound.nil);
        VbConstantMappings.ReservedCompound046 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Same one-argument test as MatchUseCompareOption; for args () or (a b) it returns the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes a list holding VbVariantStringType to the goal procedure, cached in
    /// ReservedCompound075 after the first build.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStringType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound075 != null) {
        arguments = VbConstantMappings.ReservedCompound075;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantStringType, Compound.nil);
        VbConstantMappings.ReservedCompound075 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Accepts exactly one argument and binds it to ArgumentVariable; any other length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same pattern as ApplyStringType with the single-type constant and its own cache field,
    /// ReservedCompound076.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound076 != null) {
        arguments = VbConstantMappings.ReservedCompound076;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantSingleType, Compound.nil);
        VbConstantMappings.ReservedCompound076 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Argument-count check for closureid 0; a two-element list such as (a b) fails because its cdr
    /// is not nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Builds or reuses the decimal-type argument list; the frame from MatchDecimalType is in env,
    /// but the list itself holds only the constant, not the matched argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDecimalType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound086 != null) {
        arguments = VbConstantMappings.ReservedCompound086;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantDecimalType, Compound.nil);
        VbConstantMappings.ReservedCompound086 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
  }
  /// <summary>
  /// Counterpart of CellValueGoalT with closureid mapping 3 to null, 2 to integer, 1 to short and 0
  /// to empty type constants; dispatch and failure handling are identical.
  /// </summary>
  [Serializable]
  public class CellValueGoalS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// For closureid 0 and args (v), MatchEmptyType binds v and ApplyEmptyType runs in the extended
    /// environment; on failure, exp decides the result as in CellValueGoalT.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable result = null;
      Flowable ZZ = null;
      switch (closureid) {
        case 3:
          ZZ = MatchNullType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyNullType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 2:
          ZZ = MatchIntegerType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyIntegerType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 1:
          ZZ = MatchShortType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyShortType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
        case 0:
          ZZ = MatchEmptyType(args, env, globals);
          if (!(ZZ == KStream.theEmptyStream)) {
            result = ApplyEmptyType(env.adjoin((Frame) ZZ.getHead()), globals);
          }
          break;
      }
      // ZZ stays null for an id outside 0 to 3, so this block is skipped and null is returned.
      if (ZZ == KStream.theEmptyStream) {
        if ((object) exp == (object) SymbolNames.FailSymbol) {
          result = KStream.theEmptyStream;
        } else if (exp is SymbolAtom) {
          result = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    /// <summary>
    /// Goal selector for apply; getcopy preserves it.
    /// </summary>
    public int closureid = 0;
    public CellValueGoalS(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// The copy keeps closureid and swaps only the environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return (new CellValueGoalS(closureid, env, null));
    }
    /// <summary>
    /// One-argument pattern: nil or a list longer than one yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies the goal procedure to a list holding VbVariantNullType, cached in
    /// ReservedCompound078 after the first call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound078 != null) {
        arguments = VbConstantMappings.ReservedCompound078;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantNullType, Compound.nil);
        VbConstantMappings.ReservedCompound078 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Match for closureid 2; a single element is bound, so (7) succeeds while (7 8) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Sends the integer-type constant to the goal procedure, reusing the list in
    /// ReservedCompound079 once it exists.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIntegerType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound079 != null) {
        arguments = VbConstantMappings.ReservedCompound079;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantIntegerType, Compound.nil);
        VbConstantMappings.ReservedCompound079 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Match for closureid 1, with the same one-element rule as the other Match methods.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShortType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Sends the short-type constant, cached in ReservedCompound080, to the goal procedure looked
    /// up in env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyShortType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound080 != null) {
        arguments = VbConstantMappings.ReservedCompound080;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantShortType, Compound.nil);
        VbConstantMappings.ReservedCompound080 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
    /// <summary>
    /// Match for closureid 0; an empty args list fails at the nil test before exp.cdr is read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyType(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame result = PairFrame.nil;
      if ((exp == Compound.nil) || !(exp.cdr == Compound.nil)) {
      } else {
        result = result.addBinding(new Binding(SymbolNames.ArgumentVariable, (Flowable) exp.car));
        return result;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Sends the empty-type constant, cached in ReservedCompound082, to the goal procedure; that
    /// cache is shared by every CellValueGoalS instance.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable handler = env.lookupVariable(SymbolNames.GoalProcedure);
      Compound arguments;
      if ((object) VbConstantMappings.ReservedCompound082 != null) {
        arguments = VbConstantMappings.ReservedCompound082;
      } else {
        arguments = new Compound(VbConstantMappings.VbVariantEmptyType, Compound.nil);
        VbConstantMappings.ReservedCompound082 = arguments;
      }
      return handler.apply(arguments, null, globals);
    }
  }
}
