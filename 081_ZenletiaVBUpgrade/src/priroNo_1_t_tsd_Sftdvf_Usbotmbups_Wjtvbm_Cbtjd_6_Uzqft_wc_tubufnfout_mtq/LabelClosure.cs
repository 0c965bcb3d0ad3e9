/*
 * Defines three syntax-node types for a rule-based runtime: a pretranslated statement, a label and
 * an assignment. Each TypeConstructor registers itself in its environment under its type symbol.
 * On its first execbody it installs closures as named methods, and each closure's closureid tells
 * its apply which body to run. Each type's match turns a node's argument list into a frame of
 * bindings (Rest, Label or Var), and the closure bodies later read these same names from the
 * environment. Two static slots are written here and shared by every instance:
 * SexpressionAtoms.CompoundSlot01 and InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
  /// <summary>
  /// Method closure for the pretranslated-statement type; one class serves the Change, GetStr and
  /// ToRes methods, told apart only by closureid.
  /// </summary>
  [System.Serializable]
  public class PretranslatedStatementClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Selects the body in apply: 0 is Change, 1 is GetStr and 2 is ToRes, matching the ids passed
    /// by PretranslatedStatementType.execbody.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; each call to apply receives its own globals.
    /// </summary>
    public PretranslatedStatementClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Tries to match args for the method chosen by closureid and runs its body; joinresult stays
    /// the empty stream when the match fails, which sends control to the fallback after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
      bool flow;
      switch (closureid) {
      case 2:
        // GetStr and ToRes take no arguments, so only an empty argument list matches; any argument
        // makes the call fail over to the fallback below.
        flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if(! flow)
        { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // With no pattern variables the frame is empty, and the body runs in the closure's
          // environment extended by that empty frame.
          result = ToResBody(env.adjoin(joinresult.getHead()), globals); }
        else
          joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        break;
      case 1:
        flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if(! flow)
        { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = GetStrBody(env.adjoin(joinresult.getHead()), globals); }
        else
          joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        break;
      case 0:
        // Change accepts any argument list, because MatchChangeArgs binds the whole list and has
        // no failing branch.
        joinresult = MatchChangeArgs(args, env, globals);
        flow= (joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if(! flow){
          // When called through CallXOperator, every solution frame is sent through call with
          // label 0 by flatmap; otherwise only the first frame's head is used to run ChangeBody
          // once.
          flow= (exp == MigrationSymbols.CallXOperator);
          if(! flow)
          result = ChangeBody(env.adjoin(joinresult.getHead()), globals);
          else
            result= joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
        }
        break;
      }
      // Fallback for a failed match: under CallXOperator the result is the empty stream (no
      // solutions); a bare symbol is returned unchanged; any other exp raises
      // OutOfTheLanguageException.
      flow= !(joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(! flow){
        flow= !(exp == MigrationSymbols.CallXOperator);
        if(! flow){
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          flow= !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if(! flow){
          result= exp;
          } else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      // A closureid outside 0 to 2 leaves both result and joinresult null, so the fallback is
      // skipped and null is returned.
      return result;
    }
    /// <summary>
    /// Rebinds the same method to another environment; globals is passed as null because the
    /// constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new PretranslatedStatementClosure(closureid, env, null);
    }
    /// <summary>
    /// Applies the value bound to SeqKeyword to one argument list, built by passing the Rest
    /// segment through crossAppend with the empty compound; Rest is the name that
    /// PretranslatedStatementType.match binds to the node's whole argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(
        MigrationSymbols.SeqKeyword
      ).apply(env.lookupVariable(
        MigrationSymbols.Rest
    )
  .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
  /// <summary>
  /// Returns the shared constant atom and ignores both the environment and globals.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return SexpressionAtoms.PretranslatedStatement;
  }
              /// <summary>
              /// Starts from an empty frame and binds the whole argument list; iseg is handed on
              /// but BindChangeSegment does not read it.
              /// </summary>
              public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChangeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
          return BindChangeSegment(exp, iseg, cframe, env, globals);
      }
  /// <summary>
  /// Binds ResSymbol to a segment made of all of exp; an empty exp still yields a frame, so this
  /// match cannot fail.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChangeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
        MigrationSymbols.ResSymbol
    , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
      /// <summary>
      /// Change returns the value of SelfSymbol in the extended environment, whatever arguments
      /// were bound.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChangeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(
            MigrationSymbols.SelfSymbol
        );
      }
      /// <summary>
      /// Continuation used by flatmap in apply; label 0 runs ChangeBody for one solution frame, and
      /// any other label returns null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
        switch (label) {
        case 0:
          // Stores the extended environment in the static InternalFunction.addjoinresult before
          // passing it on, overwriting whatever any earlier call left there; state[0] is the
          // globals captured when flatmap was set up.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=
                          env.adjoin(arg.getHead());
            returnvalue = ChangeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
        }
        return returnvalue;
      }
}
/// <summary>
/// Type constructor for pretranslated statement nodes; its match and its methods from
/// PretranslatedStatementClosure work as a pair.
/// </summary>
[System.Serializable]
public class PretranslatedStatementType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
  /// <summary>
  /// Registers the new instance under VbStatement in e as a side effect, so building one also
  /// defines that name.
  /// </summary>
  public PretranslatedStatementType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(MigrationSymbols.PretranslatedMarker) {
    env = e;
    globals = g;
    type = 
  MigrationSymbols.VbStatement;
    e.defineVariable(
    MigrationSymbols.VbStatement, this);
  }
    /// <summary>
    /// Binds the new type under functor as well, so after this call both functor and VbStatement
    /// name the same instance.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.defineVariable(functor, new PretranslatedStatementType(env, globals));
    }
  /// <summary>
  /// The IsInitialized guard stops a second run from redefining the methods; the ids 0, 1 and 2
  /// must match the cases in PretranslatedStatementClosure.apply.
  /// </summary>
  public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!env.IsInitialized()) {
      env.defineMethod(MigrationSymbols.Change, 
      new PretranslatedStatementClosure(0, env, globals));
      env.defineMethod(MigrationSymbols.GetStr, 
      new PretranslatedStatementClosure(1, env, globals));
      env.defineMethod(MigrationSymbols.ToRes, 
      new PretranslatedStatementClosure(2, env, globals));
    }
  }
    /// <summary>
    /// Accepts any argument list, including an empty one, by binding it all to Rest through
    /// BindRest.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
      return BindRest(exp, iseg, cframe, env, globals);
    }
/// <summary>
/// Returns a frame with a single binding of Rest to a segment of the whole exp; iseg is not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
        MigrationSymbols.Rest
    , new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
}
/// <summary>
/// Method closure for the label type; its ids map differently from the statement closure: 0 is
/// GetStr, 1 is LPrint and 2 is ToRes.
/// </summary>
[System.Serializable]
public class LabelClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  public int closureid = 0;
  public LabelClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }
  /// <summary>
  /// Same match-and-fallback scheme as PretranslatedStatementClosure.apply, but all three methods
  /// take no arguments, so any non-empty args goes to the fallback.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
    bool flow;
    switch (closureid) {
    case 2:
      flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if(! flow)
      { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = ToResBody(env.adjoin(joinresult.getHead()), globals); }
      else
        joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      break;
    case 1:
      flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if(! flow)
      { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = LPrintBody(env.adjoin(joinresult.getHead()), globals); }
      else
        joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      break;
    case 0:
      flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if(! flow)
      { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        result = GetStrBody(env.adjoin(joinresult.getHead()), globals); }
      else
        joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      break;
    }
    flow= !(joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    if(! flow){
      flow= !(exp == MigrationSymbols.CallXOperator);
      if(! flow){
        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
        flow= !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
        if(! flow){
        result= exp;
        } else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
    }
    // As in the other closures, an id outside 0 to 2 returns null.
    return result;
  }
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new LabelClosure(closureid, env, null);
  }
  /// <summary>
  /// Runs three steps in order: it applies a rule through SelectiveRulesManager, then defines
  /// NewLabel, then builds the label from NewLabel. The last step looks NewLabel up, so it must
  /// stay after the define.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable pz;
    
    // pz is what MUtils.the_sexecuting returns for UseRule and the value bound to
    // SelectiveRulesManager; it is applied below to a rule list.
    pz = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
          MigrationSymbols.UseRule
      , env.lookupVariable(
          MigrationSymbols.SelectiveRulesManager
      ));
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound icomp;
    
    // The two-element list (SubKeyword RemoveUnusedLabelsAction) is built on the first call and
    // cached in the static CompoundSlot01; later calls from any LabelClosure reuse the same
    // instance.
    if(SexpressionAtoms.CompoundSlot01!=null) icomp = SexpressionAtoms.CompoundSlot01; else
    {
    icomp= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtoms.SubKeyword,
        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtoms.RemoveUnusedLabelsAction, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
    SexpressionAtoms.CompoundSlot01=icomp;
    }
    // forceAllSolutions makes the rule application run to completion now, before NewLabel is
    // worked out, rather than leaving a lazy stream.
    pz.apply(icomp, null, globals).forceAllSolutions();
        (env.defineVariable(
            MigrationSymbols.NewLabel
        , env.lookupVariable(
            MigrationSymbols.IsKeywordInConflictInContext
        )
      .apply(
        env.lookupVariable(
            MigrationSymbols.Label
        )
      .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE 
    ? env.lookupVariable(
        MigrationSymbols.Label
    ) : env.lookupVariable(
    MigrationSymbols.RsGetRenamedIdentifier
)
.apply(
  env.lookupVariable(
      MigrationSymbols.Label
  )
.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
        // The result is the value bound to LabelKeyword applied to the one-element list
        // (NewLabel).
        return env.lookupVariable(
            MigrationSymbols.LabelKeyword
        )
      .apply(
        env.lookupVariable(
            MigrationSymbols.NewLabel
        )
      .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
            /// <summary>
            /// LPrint returns the shared LabelKeyword atom and ignores its environment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SexpressionAtoms.LabelKeyword;
    }
            /// <summary>
            /// GetStr for a label returns the shared EmptyString atom.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SexpressionAtoms.EmptyString;
    }
  }
  /// <summary>
  /// Type constructor for label nodes; match binds Label, which LabelClosure.ToResBody reads.
  /// </summary>
  [System.Serializable]
  public class LabelType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    /// <summary>
    /// As with the other types, construction also defines VbLabel in e as this instance.
    /// </summary>
    public LabelType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(MigrationSymbols.LabelMarker) {
      env = e;
      globals = g;
      type = 
    MigrationSymbols.VbLabel;
      e.defineVariable(
      MigrationSymbols.VbLabel, this);
    }
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.defineVariable(functor, new LabelType(env, globals));
    }
    /// <summary>
    /// Installs GetStr, LPrint and ToRes once per environment, with ids 0, 1 and 2 in
    /// LabelClosure.apply order.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!env.IsInitialized()) {
        env.defineMethod(MigrationSymbols.GetStr, 
        new LabelClosure(0, env, globals));
        env.defineMethod(MigrationSymbols.LPrint, 
        new LabelClosure(1, env, globals));
        env.defineMethod(MigrationSymbols.ToRes, 
        new LabelClosure(2, env, globals));
      }
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // A label node must have exactly one argument: for (foo) Label is bound to foo, while () or
      // (foo bar) yields the empty stream.
      bool flow= (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ;
        if(! flow){
          cframe=cframe.addBinding(
            new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.Label
            , exp.car));
          return cframe;} else {
          return 
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
    }
  }
  /// <summary>
  /// Method closure for the assignment type; it has only id 0, which is ToRes.
  /// </summary>
  [System.Serializable]
  public class AssignmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public int closureid = 0;
    public AssignmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Only closureid 0 has a body; any other id leaves joinresult null, skips the fallback and
    /// returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
      bool flow;
      switch (closureid) {
      case 0:
        // ToRes takes no arguments; non-empty args go to the fallback below, which returns the
        // empty stream, returns a symbol, or throws.
        flow= !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if(! flow)
        { joinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = ToResBody(env.adjoin(joinresult.getHead()), globals); }
        else
          joinresult= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        break;
      }
      flow= !(joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(! flow){
        flow= !(exp == MigrationSymbols.CallXOperator);
        if(! flow){
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          flow= !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if(! flow){
          result= exp;
          } else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new AssignmentClosure(closureid, env, null);
    }
    /// <summary>
    /// An assignment's ToRes applies the value bound to NopKeyword to an empty argument list and
    /// reads none of the assignment's bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(
          MigrationSymbols.NopKeyword
      ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
    }
  }
  /// <summary>
  /// Type constructor for assignment nodes, keyed by AssignOperator; its match checks a target and
  /// a value.
  /// </summary>
  [System.Serializable]
  public class AssignmentType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    public AssignmentType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(MigrationSymbols.AssignOperator) {
      env = e;
      globals = g;
      type = 
    MigrationSymbols.VbAssignment;
      e.defineVariable(
    MigrationSymbols.VbAssignment, this);
    }
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.defineVariable(functor, new AssignmentType(env, globals));
    }
    /// <summary>
    /// Only ToRes is installed, so AssignmentClosure needs no other id.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!env.IsInitialized()) {
        env.defineMethod(MigrationSymbols.ToRes, 
        new AssignmentClosure(0, env, globals));
      }
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The first argument is required and is bound to Var; an empty list fails at once with the
      // empty stream.
      bool flow= (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                ;
        if(! flow){
          cframe=cframe.addBinding(
            new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.Var
            , exp.car));
            exp = exp.cdr;} else {
          return 
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
      // After Var, exactly one element must remain: for (v w) Var is v and w goes to MatchValue,
      // while (v) or (v w z) yields the empty stream.
      flow= (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                ;
        if(! flow){
          return 
          MatchValue(exp.car, cframe, env, globals);} else {
          return 
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
    }
  /// <summary>
  /// wfeFunctorCheckExpression returns null when it rejects the value, and the match then fails.
  /// Otherwise the returned expression is cast to a compound and its tail is checked by MatchEnd.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    bool flow= ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
      MigrationSymbols.UnsupportedMarker)) == null);
    if(! flow){
      return MatchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
      return 
    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
}
/// <summary>
/// Succeeds with the frame built so far only when nothing is left in exp; any extra element gives
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      bool flow= !(exp  == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if(! flow){
          return 
          cframe;} else {
          return 
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;};
}
}
}
