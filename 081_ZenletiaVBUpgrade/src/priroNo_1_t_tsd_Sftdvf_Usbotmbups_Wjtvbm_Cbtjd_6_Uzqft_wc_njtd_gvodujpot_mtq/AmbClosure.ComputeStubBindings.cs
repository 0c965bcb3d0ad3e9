/*
 * Builds the bindings for a generated setter stub from a matched assignment, and holds the matcher
 * steps that produce those bindings. The Match methods walk an assignment expression headed by
 * AmpAssign, whose target is an AmpCall over an AmpDot with exactly two parts and an AmpParamList.
 * Each successful step adds a binding (Ref, FunctionRef, Obj, Prop, Params, Val) to the frame and
 * returns that frame as a one-result stream; any mismatch returns the empty stream. The steps are
 * chained through flatmap and GenericInternalFunction continuations. ComputeStubBindings then
 * reads those bindings from the environment and writes StubName, ArgType, StubArgsList, ParamsList
 * and related variables.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.exceptions;
  
  public partial class AmbClosure : ClosureAtom {
    
    /// <summary>
    /// Each step forces all solutions before the next one runs, so every later lookup sees the
    /// variables already written. The final ParamsList assignment is returned without being forced.
    /// </summary>
    public Flowable ComputeStubBindings(Environment env, Globals globals) {
      env.setVariable(SymbolAtoms.TheInstance, MUtils.the_sexecuting(SymbolAtoms.ExpandedItem, env.lookupVariable(SymbolAtoms.FunctionRef))).forceAllSolutions();
      // StubName is the member name prefixed by SetKeyword, joined through StringAppend.
      env.setVariable(SymbolAtoms.StubName, env.lookupVariable(SymbolAtoms.StringAppend).apply(((Sexp)UpgradeConstants.SetKeyword).crossCons(env.lookupVariable(SymbolAtoms.MemberName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolAtoms.ArgType, MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolAtoms.TmpFullName, MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      // This is true only when ArgType is an enum and TypeHasMapQ returns FALSE for its complete
      // name. Every other combination leaves it FALSE.
      Flowable needsEnumStub;
      if (env.lookupVariable(SymbolAtoms.IsAEnum).apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
        if (env.lookupVariable(SymbolAtoms.TypeHasMapQ).apply(env.lookupVariable(SymbolAtoms.TmpFullName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
          needsEnumStub = Globals.FALSE;
        } else {
          needsEnumStub = Globals.TRUE;
        }
      } else {
        needsEnumStub = Globals.FALSE;
      }
      // Non-enum types, and enums that already have a type map, pass through StubToPv. An unmapped
      // enum is rebuilt from its target name through StubAddEnum and ResArrow. In both cases
      // ArgType is overwritten in place.
      if (needsEnumStub.getHead() == Globals.FALSE) {
        env.setVariable(SymbolAtoms.ArgType, env.lookupVariable(SymbolAtoms.StubToPv).apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      } else {
        env.setVariable(SymbolAtoms.ArgType, env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.StubAddEnum).apply(env.lookupVariable(SymbolAtoms.StubToTargetName).apply(env.lookupVariable(SymbolAtoms.TmpFullName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      }
      ((Sexp)env.defineVariable(SymbolAtoms.ArgumentsInfo, MUtils.the_sexecuting(SymbolAtoms.GetArgumentsInfo, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      Flowable segment = env.lookupVariable(SymbolAtoms.Segment);
      // This builds the stub's leading by-value argument. Its name is the property identifier
      // checked by StubCheckInternalNames, and its type is the rewritten ArgType.
      Flowable byValArgument = env.lookupVariable(SymbolAtoms.PercentVariable).apply(env.lookupVariable(SymbolAtoms.PercentByVal).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentVar).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(MUtils.the_sexecuting(SymbolAtoms.IdName, env.lookupVariable(SymbolAtoms.Prop)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil))), null, globals);
      Flowable noArguments = env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(Compound.nil), null, globals);
      // The NullQ result on ArgumentsInfo goes through an internal continuation. When the
      // resulting head is FALSE, the parameters come from ArgumentsInfo with ref and out
      // parameters removed. Otherwise they are generated from the matched Params.
      Flowable stubParams = noArguments.flatmap(new GenericInternalFunction(this, 25, new object[] {env, globals})).getHead() == Globals.FALSE
        ? env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply(env.lookupVariable(SymbolAtoms.StubToPv).apply(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
        : env.lookupVariable(SymbolAtoms.StubsGenerateParams).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals);
      // The by-value argument always comes first, followed by the chosen parameters, all wrapped
      // in a single segment.
      env.setVariable(SymbolAtoms.StubArgsList, segment.apply(byValArgument.crossCons(stubParams.crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
      // The type is fetched again from Ref here because ArgType now holds the rewritten stub form.
      // ForceType applies the raw type to the assigned Val, and the result is placed ahead of the
      // upgraded parameter list.
      return env.setVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.ForceType).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Val).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubUpgradeParamList).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals));
    }
    
    /// <summary>
    /// This acts as a short-circuit "or" step. A value that is not FALSE is returned unchanged.
    /// FALSE falls through to an EmptySegmentQ check on ArgumentsInfo, whose result goes to a
    /// further continuation.
    /// </summary>
    public Flowable CheckEmptyArguments(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        // A condition that is still symbolic cannot be branched on, so evaluation stops with an
        // exception instead of guessing.
        throw new UnknownErrorException(System.Convert.ToString("Condition not reducible to constant"));
      }
      if (arg == Globals.FALSE) {
        return env.lookupVariable(SymbolAtoms.EmptySegmentQ).apply(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {env, globals}));
      }
      return arg;
    }
    
    /// <summary>
    /// This throws on a symbolic condition just as the step above does. Any other value, FALSE
    /// included, comes back as the same object.
    /// </summary>
    public Flowable ConditionValue(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        throw new UnknownErrorException(System.Convert.ToString("Condition not reducible to constant"));
      }
      if (arg == Globals.FALSE) {
        return Globals.FALSE;
      }
      return arg;
    }
    
    /// <summary>
    /// If the expression is not an AmpAssign form, the result is an empty stream, which means no
    /// match. Otherwise only the argument list after the functor is matched.
    /// </summary>
    public Flowable MatchAssign(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpAssign)) != null) {
        return MatchAssignArgs(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first argument is matched as the assignment target. The remaining arguments go on to the
    /// continuation. An empty argument list fails.
    /// </summary>
    public Flowable MatchAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        return MatchAssignTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] {exp.cdr, env, globals}));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// This succeeds only when exactly one element remains; for example, (x) binds Val to x. Both
    /// an empty list and a list of two or more elements fail.
    /// </summary>
    public Flowable MatchAssignValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        cframe = cframe.addBinding(new Binding(SymbolAtoms.Val, ((Flowable)exp.car)));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The whole target expression is carried into the continuation so that it can be bound after
    /// the call pattern succeeds.
    /// </summary>
    public Flowable MatchAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchCall(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] {exp, env, globals}));
    }
    
    /// <summary>
    /// The frame itself is returned as the single successful result.
    /// </summary>
    public Flowable BindRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolAtoms.Ref, ((Flowable)exp)));
      return cframe;
    }
    
    /// <summary>
    /// The AmpCall functor is checked here. Only the arguments that follow it are passed on.
    /// </summary>
    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpCall)) != null) {
        return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The head of the call is matched as the function. The rest, which is expected to be the
    /// parameter list, goes to the continuation.
    /// </summary>
    public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        return MatchCallFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] {exp.cdr, env, globals}));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly one element must remain, and it must itself be an AmpParamList form.
    /// </summary>
    public Flowable MatchCallParamList(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchParamList(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpParamList)) != null) {
        return MatchParamListArgs(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindParams(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Params is bound to a segment over the entire argument list, so any number of parameters,
    /// zero included, matches.
    /// </summary>
    public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, ((Flowable)new SegmentAtom(exp, Compound.nil))));
    }
    
    /// <summary>
    /// The dot pattern must succeed first. The original expression then goes on so that it can be
    /// bound as FunctionRef.
    /// </summary>
    public Flowable MatchCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchDot(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] {exp, env, globals}));
    }
    
    public Flowable BindFunctionRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctionRef, ((Flowable)exp)));
      return cframe;
    }
    
    public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null) {
        return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Only a two-element form matches: the first element binds Obj and the second binds Prop.
      // Any other length fails.
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, ((Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, ((Flowable)exp.car)));
        exp = exp.cdr;
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
  }
}
