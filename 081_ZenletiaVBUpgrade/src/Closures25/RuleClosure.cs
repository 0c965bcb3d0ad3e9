/*
 * Rewrites expressions that read or assign a color member, such as ForeColor, and registers the
 * mapping rules that drive those rewrites. Each instance is one stage, picked by closureid. Stage
 * 0 takes a class name, two property names, an IsAx flag and an Epair condition, then registers a
 * mapping under "Class.Prop". Stage 1 and stage 3 bind their arguments and return a stage 2 or
 * stage 4 closure that keeps those bindings in its environment. Stages 2 and 4 pattern-match one
 * expression against an ordered list of shapes and build its replacement. Pattern helpers return a
 * Frame as a one-solution stream or KStream.theEmptyStream for no match, and multi-solution steps
 * resume through numbered labels in call.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
namespace Zenletia.VBUpgrade.Closures25 {
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  /// <summary>
  /// One serializable class serves every stage: apply switches on closureid, and labelled
  /// continuations passed to flatmap come back through call, so the stage number and label numbers
  /// must stay in step with the switch statements below.
  /// </summary>
  [System.Serializable()]
  public class RuleClosure
  : ClosureAtom {
    /// <summary>
    /// Stage 3 argument match: needs exactly two arguments, the first bound to OrigPropName and the
    /// second to TargetPropName, in a fresh frame.
    /// </summary>
    public Flowable MatchTwoPartPattern(Compound exp, Environment env, Globals globals) {
      Frame bindings = PairFrame.nil;
      // Length() must be exactly 2: for (a b) the frame is OrigPropName=a, TargetPropName=b, while
      // (a) or (a b c) yields the empty stream, so apply falls through to its no-match handling.
      if (exp.Length() == 2) {
        bindings = bindings.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Binding(SymbolRegistry.TargetPropName, ((Flowable)exp.car)));
        exp = exp.cdr;
        return bindings;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Wraps the environment holding the stage 3 bindings into a new stage 4 closure, so
    /// OrigPropName and TargetPropName stay visible when that closure is later applied to an
    /// expression.
    /// </summary>
    public Flowable CreateStageFour(Environment env, Globals globals) {
      return new RuleClosure(4, env, globals);
    }
    /// <summary>
    /// Stage 4 argument match: accepts exactly one argument and binds it to Exp.
    /// </summary>
    public Flowable MatchSinglePartPattern(Compound exp, Environment env, Globals globals) {
      Frame bindings = PairFrame.nil;
      // Passes only when the list is non-empty and its cdr is nil, that is, exactly one element;
      // (e) binds Exp=e, while () or (e f) gives the empty stream.
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) )) {
        bindings = bindings.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable)exp.car)));
        return bindings;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Stage 4 body, entered by apply after the Exp frame has been adjoined.
    /// </summary>
    public Flowable ApplyStageFour(Environment env, Globals globals) {
      return ResolveCascade(env, globals);
    }
    /// <summary>
    /// Tries five expression shapes in a fixed order and returns the rewrite of the first one that
    /// matches; if none match, it reports the expression and returns Compound.nil. Each TryMatch
    /// call starts from an empty frame, and only the first solution frame of a successful match is
    /// adjoined before the replacement is built.
    /// </summary>
    public Flowable ResolveCascade(Environment env, Globals globals) {
      // Only the head of the Exp binding is rewritten.
      Sexp expr = env.lookupVariable(SymbolRegistry.Exp).getHead();
      Flowable result = null;
      Frame opFrame = PairFrame.nil;
      // First shape: a compound assignment whose target is X.ForeColor, where X's type passes
      // IsToActivex and IsDesignMode is not FALSE. It yields Nop. It has to be tried before the
      // general assignment shape further down, which would otherwise also match it and emit a
      // conversion.
      if ((result = TryMatchInitBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        // getHead takes only the first solution frame; any other frames the match produced are
        // dropped.
        env = env.adjoin(((Frame)(object)result.getHead()));
        return env.lookupVariable(SymbolRegistry.Nop).apply(Compound.nil, null, globals);
      }
      // Second shape: a bare identifier. The replacement wraps the enclosing TargetPropName as
      // Id(Target), converted through ConvertToInt32 and then through ColorFromOle, each applied
      // with Funcall.
      if ((result = TryMatchLastBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        Flowable outerCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable colorFromOleId = env.lookupVariable(SymbolRegistry.Id);
        // Argument lists for the conversion names are built on first use and stored in
        // InteropAtoms, so later rewrites reuse the same compound. CachedCompound3 holds
        // ColorFromOle and is shared with the member-access branch below.
        Compound colorFromOleArgs = InteropAtoms.CachedCompound3;
        if (colorFromOleArgs == null) {
          colorFromOleArgs = new Compound((Sexp)InteropAtoms.ColorFromOleName, Compound.nil);
          InteropAtoms.CachedCompound3 = colorFromOleArgs;
        }
        Flowable colorFromOle = colorFromOleId.apply(colorFromOleArgs, null, globals);
        Flowable innerCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable convertId = env.lookupVariable(SymbolRegistry.Id);
        Compound convertArgs = InteropAtoms.CachedCompound2;
        if (convertArgs == null) {
          convertArgs = new Compound((Sexp)InteropAtoms.ConvertToInt32Name, Compound.nil);
          InteropAtoms.CachedCompound2 = convertArgs;
        }
        // Builds Funcall(Id(ColorFromOle), Funcall(Id(ConvertToInt32), Id(TargetPropName))).
        // crossCons prepends an element to a list ending in Compound.nil, so each apply receives
        // its arguments in left-to-right order.
        return outerCall.apply(colorFromOle.crossCons(innerCall.apply(convertId.apply(convertArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // Third shape: member access X.name. It is rewritten like the bare identifier, except that
      // the innermost value is Dot(ArrowRes(X), Id(TargetPropName)), so the new property is read
      // from the resolved object X.
      if ((result = TryMatchFirstBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        Flowable outerCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable colorFromOleId = env.lookupVariable(SymbolRegistry.Id);
        Compound colorFromOleArgs = InteropAtoms.CachedCompound3;
        if (colorFromOleArgs == null) {
          colorFromOleArgs = new Compound((Sexp)InteropAtoms.ColorFromOleName, Compound.nil);
          InteropAtoms.CachedCompound3 = colorFromOleArgs;
        }
        Flowable colorFromOle = colorFromOleId.apply(colorFromOleArgs, null, globals);
        Flowable innerCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable convertId = env.lookupVariable(SymbolRegistry.Id);
        Compound convertArgs = InteropAtoms.CachedCompound2;
        if (convertArgs == null) {
          convertArgs = new Compound((Sexp)InteropAtoms.ConvertToInt32Name, Compound.nil);
          InteropAtoms.CachedCompound2 = convertArgs;
        }
        // Builds Funcall(Id(ColorFromOle), Funcall(Id(ConvertToInt32), Dot(ArrowRes(X),
        // Id(TargetPropName)))).
        return outerCall.apply(colorFromOle.crossCons(innerCall.apply(convertId.apply(convertArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // Fourth shape: assignment X.name = Z, for any member name. The target becomes X's
      // TargetPropName member, and the value is Z forced to the integer type and passed through
      // ConvertToUInt32.
      if ((result = TryMatchHeadBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        Flowable assign = env.lookupVariable(SymbolRegistry.Assign);
        // The assignment target is Dot(ArrowRes(X), Id(TargetPropName)), the same member reference
        // the read branch builds.
        Flowable target = env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        Flowable convertCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable convertId = env.lookupVariable(SymbolRegistry.Id);
        // CachedCompound1 holds ConvertToUInt32 and is shared with the indexed-assignment branch
        // below.
        Compound convertArgs = InteropAtoms.CachedCompound1;
        if (convertArgs == null) {
          convertArgs = new Compound((Sexp)InteropAtoms.ConvertToUInt32Name, Compound.nil);
          InteropAtoms.CachedCompound1 = convertArgs;
        }
        // Builds Assign(target, Funcall(Id(ConvertToUInt32), ForceType(IntegerType(), Z)));
        // ZSymbol is passed as matched, with no ArrowRes around it.
        return assign.apply(target.crossCons(convertCall.apply(convertId.apply(convertArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.IntegerType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // Fifth shape: assignment to a call or indexed expression C(args...) = Z. The target becomes
      // ValueInArray over the resolved callee and the argument segment, with the same UInt32
      // conversion of Z.
      if ((result = TryMatchTailBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        Flowable assign = env.lookupVariable(SymbolRegistry.Assign);
        // Indirection is bound to a segment of the remaining arguments, so its resolved value is
        // joined with crossAppend as a list instead of being consed in as a single element.
        Flowable target = env.lookupVariable(SymbolRegistry.ValueInArray).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Call).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Indirection).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
        Flowable convertCall = env.lookupVariable(SymbolRegistry.Funcall);
        Flowable convertId = env.lookupVariable(SymbolRegistry.Id);
        Compound convertArgs = InteropAtoms.CachedCompound1;
        if (convertArgs == null) {
          convertArgs = new Compound((Sexp)InteropAtoms.ConvertToUInt32Name, Compound.nil);
          InteropAtoms.CachedCompound1 = convertArgs;
        }
        return assign.apply(target.crossCons(convertCall.apply(convertId.apply(convertArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.IntegerType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // No shape matched: an empty frame is adjoined and the failure is reported.
      var opFrame1 = PairFrame.nil;
      env = env.adjoin(((Frame)(object)opFrame1.getHead()));
      return ReportNoMatch(env, globals);
    }
    /// <summary>
    /// Builds a Segment of the OleColorMapping2 atom followed by the Exp binding, passes it to
    /// WcMarker and forces every solution for the side effect. The result is discarded, and
    /// Compound.nil is returned as the rewrite.
    /// </summary>
    public Flowable ReportNoMatch(Environment env, Globals globals) {
      env.lookupVariable(SymbolRegistry.WcMarker).apply(env.lookupVariable(SymbolRegistry.Segment).apply(((Sexp)InteropAtoms.OleColorMapping2).crossCons(env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
      return Compound.nil;
    }
    /// <summary>
    /// Matches the outer functor of the indexed-assignment shape; a non-null result is cast to a
    /// compound whose cdr holds the operands, and the functor itself is skipped.
    /// </summary>
    public Flowable TryMatchTailBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchArgumentChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first operand against the call shape, then, for each resulting frame, continues
    /// with the remaining operands through label 18 (BindLoneArgument). An empty operand list fails
    /// at once.
    /// </summary>
    public Flowable MatchArgumentChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchCallee(exp.car, cframe, env, globals);
        // The state array carries the rest of the operand list, the environment and globals, which
        // call unpacks in this order for label 18.
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one remaining operand, the assigned value, and binds it to ZSymbol in the
    /// frame handed over by the callee match; extra or missing operands give the empty stream.
    /// </summary>
    public Flowable BindLoneArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Checks for the call functor and hands its operands to MatchPairBranch.
    /// </summary>
    public Flowable TryMatchCallee(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CallMarker)) != null) {
        return MatchPairBranch(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the first call operand to Call, then requires exactly one more operand, which must be
    /// a parameter list.
    /// </summary>
    public Flowable MatchPairBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.Call, ((Flowable)exp.car)));
      exp = exp.cdr;
      // After the callee is consumed, exactly one element must remain: (f (params ...)) passes,
      // while (f) or (f p q) fails.
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchTermBranch(exp.car, cframe, env, globals);
    }
    /// <summary>
    /// Checks for the parameter-list functor; its operands become the Indirection segment.
    /// </summary>
    public Flowable TryMatchTermBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ParamList)) != null) {
        return MatchRemainderChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the whole parameter list, even an empty one, as a segment, so an index expression with
    /// no arguments still matches.
    /// </summary>
    public Flowable MatchRemainderChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindRemainderSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// The segment runs from exp to the end of the list, with Compound.nil as its end marker; iseg
    /// takes no part in the binding.
    /// </summary>
    public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.Indirection, ((Flowable)new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Matches the outer functor of the general member-assignment shape X.name = Z used by the
    /// fourth stage 4 branch.
    /// </summary>
    public Flowable TryMatchHeadBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchHeadChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first operand as a member access, then continues with the rest through label 17
    /// (BindTailArgument) for each frame produced.
    /// </summary>
    public Flowable MatchHeadChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchOperandBranch(exp.car, cframe, env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one remaining operand and binds it to ZSymbol as the assigned value.
    /// </summary>
    public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Checks that the assignment target is a member access (DotMarker).
    /// </summary>
    public Flowable TryMatchOperandBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchOperandPair(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object part to XSymbol, then requires exactly one further operand, which must be
    /// an identifier.
    /// </summary>
    public Flowable MatchOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchSecondOperand(exp.car, cframe, env, globals);
    }
    /// <summary>
    /// The member part must be an identifier (IdMarker) whose single operand is the member name.
    /// </summary>
    public Flowable TryMatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return BindSecondArgument(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the member name to OrigPropName; any name passes, because it is bound and not
    /// compared.
    /// </summary>
    public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Stage 4 read-access shape: X.name with the name in an identifier node; the sub-match steps
    /// mirror the assignment-target helpers above.
    /// </summary>
    public Flowable TryMatchFirstBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchFirstOperandPair(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object to XSymbol and requires exactly one further operand, the identifier node.
    /// </summary>
    public Flowable MatchFirstOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchThirdOperand(exp.car, cframe, env, globals);
    }
    /// <summary>
    /// The second operand must carry the identifier functor.
    /// </summary>
    public Flowable TryMatchThirdOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return BindThirdArgument(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one operand inside the identifier, bound to OrigPropName.
    /// </summary>
    public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Stage 4 bare-identifier shape: any identifier node with a single operand.
    /// </summary>
    public Flowable TryMatchLastBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return BindLastArgument(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the identifier's only operand to OrigPropName; an identifier with no operand or
    /// several fails.
    /// </summary>
    public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Outer functor check for the guarded ForeColor assignment that stage 4 turns into Nop.
    /// </summary>
    public Flowable TryMatchInitBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchInitChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The target must match the guarded ForeColor member access; label 16 then checks the assigned
    /// value for each frame that survives.
    /// </summary>
    public Flowable MatchInitChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchExpressionBranch(exp.car, cframe, env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one value operand, binds it to ZSymbol and then applies the IsDesignMode
    /// guard to the extended frame.
    /// </summary>
    public Flowable MatchGuardedExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        return ChooseMatchResult(BindCurrentExpression(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Turns a guard result into a match result. An empty guard or a single FALSE rejects the
    /// frame, and any other single value keeps it. For a multi-valued guard, each value is checked
    /// through label 15: with values (TRUE, FALSE, TRUE) the frame comes out twice.
    /// </summary>
    public Flowable ChooseMatchResult(Flowable matchresult, Environment env, Globals globals) {
      if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      // The guard sees the candidate frame adjoined to the environment, so the bindings just made
      // are visible to it.
      Flowable result = ExtendWithRuleFrame(env.adjoin(((Frame)(object)matchresult)), globals);
      if (result == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      // A singleton stream is compared directly with Globals.FALSE, so only the FALSE constant
      // rejects; any other single value accepts.
      if (result.isSingletonStream()) {
        if (result == Globals.FALSE) {
          return KStream.theEmptyStream;
        }
        return matchresult;
      }
      return result.flatmap(((InternalFunction)new GenericInternalFunction(this, 15, new object[] { matchresult })));
    }
    /// <summary>
    /// The guard value for the Nop shape is simply the current IsDesignMode binding.
    /// </summary>
    public Flowable ExtendWithRuleFrame(Environment env, Globals globals) {
      return env.lookupVariable(SymbolRegistry.IsDesignMode);
    }
    /// <summary>
    /// Binds the whole assigned-value expression to ZSymbol without looking inside it.
    /// </summary>
    public Flowable BindCurrentExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// The assignment target must be a member access; its operands go to MatchExpressionChain.
    /// </summary>
    public Flowable TryMatchExpressionBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchExpressionChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object to XSymbol and runs the ActiveX type guard before the member name is
    /// checked; label 14 then matches the remaining operands for each accepted frame.
    /// </summary>
    public Flowable MatchExpressionChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // The guard runs before the member-name check, so a frame can be rejected by type before
        // ForeColor is compared.
        Flowable heads = ChooseExpressionResult(BindExpressionValue(exp.car, cframe, env, globals), env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one operand must remain after the object, and it must be an identifier node.
    /// </summary>
    public Flowable MatchSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        return TryMatchWrappedExpression(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Checks for the identifier functor; its operands must name ForeColor.
    /// </summary>
    public Flowable TryMatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return MatchUnitMarker(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes only for a single operand that equalp the ForeColorName atom; no binding is added,
    /// and the incoming frame is returned unchanged.
    /// </summary>
    public Flowable MatchUnitMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)InteropAtoms.ForeColorName))) {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same accept and reject rules as ChooseMatchResult, applied to the ActiveX type guard;
    /// multi-valued guards resume through label 13.
    /// </summary>
    public Flowable ChooseExpressionResult(Flowable matchresult, Environment env, Globals globals) {
      if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      Flowable result = ApplyRuleGuard(env.adjoin(((Frame)(object)matchresult)), globals);
      if (result == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      if (result.isSingletonStream()) {
        if (result == Globals.FALSE) {
          return KStream.theEmptyStream;
        }
        return matchresult;
      }
      return result.flatmap(((InternalFunction)new GenericInternalFunction(this, 13, new object[] { matchresult })));
    }
    /// <summary>
    /// Gets X's type with the GetType callable obtained from SymbolTableEntries, then asks
    /// IsToActivex about that type.
    /// </summary>
    public Flowable ApplyRuleGuard(Environment env, Globals globals) {
      return env.lookupVariable(SymbolRegistry.IsToActivex).apply(MUtils.the_sexecuting(SymbolRegistry.GetType, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// Binds the object expression of the member access to XSymbol.
    /// </summary>
    public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// Stage 1 argument match: needs at least three arguments, bound in order to CondFunc,
    /// OrigPropName and TargetPropName. Everything after them, possibly nothing, is bound to Params
    /// as a segment.
    /// </summary>
    public Flowable MatchFourTermHead(Compound exp, Environment env, Globals globals) {
      Frame bindings = PairFrame.nil;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      // Each element is bound before the next nil check, so (f a) fails at the third check and
      // yields the empty stream.
      bindings = bindings.addBinding(new Binding(SymbolRegistry.CondFunc, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      bindings = bindings.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      bindings = bindings.addBinding(new Binding(SymbolRegistry.TargetPropName, ((Flowable)exp.car)));
      exp = exp.cdr;
      // With (f a b p q), Params becomes the segment (p q); with (f a b), it is an empty segment.
      return BindRestSegment(exp, exp, bindings, env, globals);
    }
    /// <summary>
    /// Wraps the tail starting at exp in a SegmentAtom bound to Params, so it can later be spliced
    /// back into an argument list with crossAppend.
    /// </summary>
    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Captures the stage 1 bindings in a new stage 2 closure.
    /// </summary>
    public Flowable CreateStageTwo(Environment env, Globals globals) {
      return new RuleClosure(2, env, globals);
    }
    /// <summary>
    /// Stage 2 argument match: exactly one argument, bound to Exp, as in stage 4.
    /// </summary>
    public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals) {
      Frame bindings = PairFrame.nil;
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        bindings = bindings.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable)exp.car)));
        return bindings;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Defines MapName before any shape is tried, by calling CondFunc on the spliced Params. A
    /// FALSE head selects TargetPropName, anything else selects OrigPropName; for example, a
    /// condition returning FALSE makes every rewrite below use the target name. forceAllSolutions
    /// makes the definition take effect before EvaluateRuleBody reads MapName.
    /// </summary>
    public Flowable ApplyStageTwo(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.MapName, env.lookupVariable(SymbolRegistry.CondFunc).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.TargetPropName) : env.lookupVariable(SymbolRegistry.OrigPropName))).forceAllSolutions();
      return EvaluateRuleBody(env, globals);
    }
    /// <summary>
    /// Stage 2 counterpart of ResolveCascade: tries five shapes in order, building member
    /// references from MapName and deciding on color translation from the member's type. It reports
    /// through ReportEmptyMatch when nothing matches.
    /// </summary>
    public Flowable EvaluateRuleBody(Environment env, Globals globals) {
      Sexp expr = env.lookupVariable(SymbolRegistry.Exp).getHead();
      Flowable result = null;
      Frame opFrame = PairFrame.nil;
      // First shape: the guarded X.ForeColor = Z assignment (ActiveX type and IsDesignMode), which
      // becomes Nop; it must come before the general assignment shape.
      if ((result = TryMatchHeadCheck(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        return env.lookupVariable(SymbolRegistry.Nop).apply(Compound.nil, null, globals);
      }
      // Second shape: a bare identifier, rewritten to Id(MapName), the name chosen by the stage 2
      // condition.
      if ((result = TryMatchThirdBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        return env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals);
      }
      // Third shape: a read of X.name. The new access is Dot(ArrowRes(X), Id(MapName)), wrapped in
      // GenerateOleColorTranslation or left plain depending on the type tests.
      if ((result = TryMatchSecondBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        // If the original member's only type is numeric, the access is wrapped in
        // GenerateOleColorTranslation. Otherwise it is wrapped only when the type's complete name
        // matches ColorCompleteName, and left as a plain Dot in every other case. The second test
        // runs only when the first fails.
        return EvaluateNegatedTest(env, globals).getHead() == Globals.FALSE ? (EvaluateSecondTest(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.GenerateOleColorTranslation).apply(env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)) : env.lookupVariable(SymbolRegistry.GenerateOleColorTranslation).apply(env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      // Fourth shape: X.name = Z. The value becomes ArrowRes(Z) or ReturnColorValue(Z), depending
      // on the same type tests used for reads.
      if ((result = TryMatchGuardBranch(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        Flowable notNested;
        // notNested is the logical negation of the numeric-type test.
        if (TestNestedPredicate(env, globals).getHead() != Globals.FALSE) {
          notNested = Globals.FALSE;
        } else {
          notNested = Globals.TRUE;
        }
        Flowable alternate;
        // For a numeric member, alternate is FALSE and the color-name test is skipped; otherwise
        // alternate is the result of that test.
        if (notNested.getHead() == Globals.FALSE) {
          alternate = Globals.FALSE;
        } else {
          alternate = EvaluateAlternateTest(env, globals);
        }
        // alternate FALSE (numeric type, or a type whose complete name is not a color) assigns
        // ArrowRes(Z) to Dot(ArrowRes(X), Id(MapName)); otherwise the value is
        // ReturnColorValue(Z). So a numeric member takes the plain path here, while a read of the
        // same member is translated.
        return alternate.getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.Dot).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Id).apply(env.lookupVariable(SymbolRegistry.MapName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ReturnColorValue).apply(env.lookupVariable(SymbolRegistry.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // Fifth shape: C(args...) = Z, assigned through ValueInArray with the value wrapped in
      // ReturnColorValue.
      if ((result = TryMatchNestedHead(expr, opFrame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin(((Frame)(object)result.getHead()));
        // Builds Assign(ValueInArray(ArrowRes(Call), ArrowRes(Indirection)...),
        // ReturnColorValue(Z)), with the argument segment spliced in by crossAppend.
        return env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.ValueInArray).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Call).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Indirection).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ReturnColorValue).apply(env.lookupVariable(SymbolRegistry.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
      // No stage 2 shape matched: an empty frame is adjoined before reporting.
      var opFrame1 = PairFrame.nil;
      env = env.adjoin(((Frame)(object)opFrame1.getHead()));
      return ReportEmptyMatch(env, globals);
    }
    /// <summary>
    /// Same reporting as ReportNoMatch, but tagged with OleColorMapping1; returns Compound.nil as
    /// the rewrite.
    /// </summary>
    public Flowable ReportEmptyMatch(Environment env, Globals globals) {
      env.lookupVariable(SymbolRegistry.WcMarker).apply(env.lookupVariable(SymbolRegistry.Segment).apply(((Sexp)InteropAtoms.OleColorMapping1).crossCons(env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
      return Compound.nil;
    }
    /// <summary>
    /// Outer functor check for the stage 2 indexed-assignment shape.
    /// </summary>
    public Flowable TryMatchNestedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchNestedChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the call target and then, through label 11, the single assigned value for each
    /// resulting frame.
    /// </summary>
    public Flowable MatchNestedChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchNestedFirst(exp.car, cframe, env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one operand after the target, bound to ZSymbol.
    /// </summary>
    public Flowable MatchNestedSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable TryMatchNestedFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CallMarker)) != null) {
        return MatchNestedPair(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the callee to Call and requires exactly one more operand, a parameter list.
    /// </summary>
    public Flowable MatchNestedPair(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.Call, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchNestedSecond(exp.car, cframe, env, globals);
    }
    public Flowable TryMatchNestedSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ParamList)) != null) {
        return MatchNestedRest(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds all parameters, including none, as the Indirection segment.
    /// </summary>
    public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindNestedSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.Indirection, ((Flowable)new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Rebuilds the member access as DotMarker(X, IdMarker(OrigPropName)) from the matched parts,
    /// asks GetOnlyType for its type and returns TRUE when that type passes the VbNumericType
    /// check, FALSE otherwise.
    /// </summary>
    public Flowable TestNestedPredicate(Environment env, Globals globals) {
      Sexp onlyType = env.lookupVariable(SymbolRegistry.GetOnlyType).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
      if (TryMatchPredicateArg(onlyType, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
        return Globals.TRUE;
      }
      return Globals.FALSE;
    }
    /// <summary>
    /// Converts the type check into a match result: the unchanged frame on success, the empty
    /// stream on failure.
    /// </summary>
    public Flowable TryMatchPredicateArg(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(SymbolRegistry.VbNumericType, expr, env, globals)) {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Takes the same only-type as TestNestedPredicate and gets its complete name with the
    /// GetCompleteName callable obtained from SymbolTableEntries. Returns TRUE when that name
    /// passes the ColorCompleteName check.
    /// </summary>
    public Flowable EvaluateAlternateTest(Environment env, Globals globals) {
      Sexp completeName = MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.GetOnlyType).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
      if (TryMatchAlternatePredicate(completeName, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
        return Globals.TRUE;
      }
      return Globals.FALSE;
    }
    /// <summary>
    /// Succeeds with the given frame only when the name satisfies ColorCompleteName.
    /// </summary>
    public Flowable TryMatchAlternatePredicate(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(SymbolRegistry.ColorCompleteName, expr, env, globals)) {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Outer functor check for the stage 2 member-assignment shape X.name = Z.
    /// </summary>
    public Flowable TryMatchGuardBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchGuardChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the member-access target, then binds the value through label 10 for each resulting
    /// frame.
    /// </summary>
    public Flowable MatchGuardChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchGuardOperand(exp.car, cframe, env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one value operand, bound to ZSymbol.
    /// </summary>
    public Flowable BindGuardArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable TryMatchGuardOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchGuardOperandPair(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object to XSymbol and requires exactly one further operand, the identifier node.
    /// </summary>
    public Flowable MatchGuardOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchGuardTail(exp.car, cframe, env, globals);
    }
    public Flowable TryMatchGuardTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return MatchGuardTail(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the single identifier operand to OrigPropName, the name the type tests look up.
    /// </summary>
    public Flowable MatchGuardTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same numeric-type test as TestNestedPredicate, used by the stage 2 read branch.
    /// </summary>
    public Flowable EvaluateNegatedTest(Environment env, Globals globals) {
      Sexp onlyType = env.lookupVariable(SymbolRegistry.GetOnlyType).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
      if (TryMatchNegatedArg(onlyType, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
        return Globals.TRUE;
      }
      return Globals.FALSE;
    }
    public Flowable TryMatchNegatedArg(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(SymbolRegistry.VbNumericType, expr, env, globals)) {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Same color complete-name test as EvaluateAlternateTest, used by the stage 2 read branch.
    /// </summary>
    public Flowable EvaluateSecondTest(Environment env, Globals globals) {
      Sexp completeName = MUtils.the_sexecuting(SymbolRegistry.GetCompleteName, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.GetOnlyType).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
      if (TryMatchSecondTestArg(completeName, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
        return Globals.TRUE;
      }
      return Globals.FALSE;
    }
    public Flowable TryMatchSecondTestArg(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(SymbolRegistry.ColorCompleteName, expr, env, globals)) {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Stage 2 read shape X.name: binds X and the member name for the type tests.
    /// </summary>
    public Flowable TryMatchSecondBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchSecondChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object to XSymbol and requires exactly one further operand.
    /// </summary>
    public Flowable MatchSecondChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchSecondTail(exp.car, cframe, env, globals);
    }
    public Flowable TryMatchSecondTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return BindSecondTail(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindSecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Stage 2 bare-identifier shape; the bound name is not used in the replacement, which takes
    /// MapName instead.
    /// </summary>
    public Flowable TryMatchThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return BindThirdBranch(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindThirdBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Outer functor check for the guarded ForeColor assignment that stage 2 turns into Nop.
    /// </summary>
    public Flowable TryMatchHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CompoundAssign)) != null) {
        return MatchThirdChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the target through TryMatchFourthBranch, then resumes at label 9 with the remaining
    /// operands for each surviving frame.
    /// </summary>
    public Flowable MatchThirdChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = TryMatchFourthBranch(exp.car, cframe, env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one value operand, bound to ZSymbol and then checked with the IsDesignMode guard.
    /// </summary>
    public Flowable MatchFifthChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        return ApplyFourthBranch(BindFourthExpression(exp.car, cframe, env, globals), env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same accept and reject rules as ChooseMatchResult; multi-valued guards resume through label
    /// 8.
    /// </summary>
    public Flowable ApplyFourthBranch(Flowable matchresult, Environment env, Globals globals) {
      if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      Flowable result = ChooseFourthResult(env.adjoin(((Frame)(object)matchresult)), globals);
      if (result == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      if (result.isSingletonStream()) {
        if (result == Globals.FALSE) {
          return KStream.theEmptyStream;
        }
        return matchresult;
      }
      return result.flatmap(((InternalFunction)new GenericInternalFunction(this, 8, new object[] { matchresult })));
    }
    /// <summary>
    /// Guard for the Nop shape: the current IsDesignMode binding.
    /// </summary>
    public Flowable ChooseFourthResult(Environment env, Globals globals) {
      return env.lookupVariable(SymbolRegistry.IsDesignMode);
    }
    public Flowable BindFourthExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolRegistry.ZSymbol, ((Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// The target must be a member access; the object is bound and type-checked before the member
    /// name.
    /// </summary>
    public Flowable TryMatchFourthBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotMarker)) != null) {
        return MatchFourthChain(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the object to XSymbol and runs the ActiveX guard; label 7 then checks that the rest is
    /// a ForeColor identifier.
    /// </summary>
    public Flowable MatchFourthChain(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable heads = ApplyFifthBranch(BindFifthExpression(exp.car, cframe, env, globals), env, globals);
        return heads.flatmap(((InternalFunction)new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals })));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one operand must follow the object.
    /// </summary>
    public Flowable MatchFifthSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
        return TryMatchFifthBranch(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable TryMatchFifthBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdMarker)) != null) {
        return MatchFifthTail(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes only for a single operand equalp ForeColorName, and adds no binding.
    /// </summary>
    public Flowable MatchFifthTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((exp == Compound.nil) || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)InteropAtoms.ForeColorName))) {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same accept and reject rules for the ActiveX guard; multi-valued guards resume through label
    /// 6.
    /// </summary>
    public Flowable ApplyFifthBranch(Flowable matchresult, Environment env, Globals globals) {
      if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      Flowable result = ChooseFifthResult(env.adjoin(((Frame)(object)matchresult)), globals);
      if (result == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      if (result.isSingletonStream()) {
        if (result == Globals.FALSE) {
          return KStream.theEmptyStream;
        }
        return matchresult;
      }
      return result.flatmap(((InternalFunction)new GenericInternalFunction(this, 6, new object[] { matchresult })));
    }
    /// <summary>
    /// Gets X's type with the GetType callable from SymbolTableEntries and tests it with
    /// IsToActivex.
    /// </summary>
    public Flowable ChooseFifthResult(Environment env, Globals globals) {
      return env.lookupVariable(SymbolRegistry.IsToActivex).apply(MUtils.the_sexecuting(SymbolRegistry.GetType, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }
    public Flowable BindFifthExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)exp)));
      return cframe;
    }
    /// <summary>
    /// Stage 0 argument match: exactly five arguments, ClassName, OrigPropName, TargetPropName,
    /// IsAx and a final Epair compound.
    /// </summary>
    public Flowable MatchSixthChain(Compound exp, Environment env, Globals globals) {
      Frame bindings = PairFrame.nil;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      bindings = bindings.addBinding(new Binding(SymbolRegistry.ClassName, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      bindings = bindings.addBinding(new Binding(SymbolRegistry.OrigPropName, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      bindings = bindings.addBinding(new Binding(SymbolRegistry.TargetPropName, ((Flowable)exp.car)));
      exp = exp.cdr;
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      // IsAx is bound here and later read in ApplyNegatedBranch.
      bindings = bindings.addBinding(new Binding(SymbolRegistry.IsAx, ((Flowable)exp.car)));
      exp = exp.cdr;
      // After the fourth binding, exactly one element must remain, the Epair; a sixth argument
      // fails the match.
      if (exp == Compound.nil || exp.cdr != Compound.nil) {
        return KStream.theEmptyStream;
      }
      return TryMatchSixthBranch(exp.car, bindings, env, globals);
    }
    /// <summary>
    /// The last argument must carry the Epair functor; its operands give the condition and its
    /// parameters.
    /// </summary>
    public Flowable TryMatchSixthBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
        return MatchSixthTail(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the first Epair operand to CondFunc and the rest, possibly none, as the Params
    /// segment.
    /// </summary>
    public Flowable MatchSixthTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(SymbolRegistry.CondFunc, ((Flowable)exp.car)));
      exp = exp.cdr;
      return BindSixthSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindSixthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Defines CompleteName as ClassName, the dot separator and OrigPropName joined with
    /// StringAppend, then looks up MappingFunc with GetMapAllSources. It registers a color mapping
    /// with PpinfoPutMap when no mapping exists or the two property names differ. When a mapping
    /// already exists and the names are equal, it registers nothing and returns TRUE. Each
    /// definition is forced before the next line reads it.
    /// </summary>
    public Flowable ApplyDefineRule(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolRegistry.MappingFunc, env.lookupVariable(SymbolRegistry.GetMapAllSources).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      // The first condition is built as IsNull(MappingFunc) OR NOT IsEqual(Orig, Target) by
      // chaining labels 4 and 3, and the head of the resulting stream decides.
      Flowable isNull = env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.MappingFunc).crossCons(Compound.nil), null, globals);
      if (isNull.flatmap(((InternalFunction)new GenericInternalFunction(this, 4, new object[] { env, globals }))).getHead() != Globals.FALSE) {
        // The variant choice is built through labels 2, 1 and 0 as: intrinsic class, OR (IsAx AND
        // ProcessingActivex), OR NOT ProcessingActivex.
        Flowable isIntrinsic = env.lookupVariable(SymbolRegistry.IsVb6ActivexToIntrinsic).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(Compound.nil), null, globals);
        // The choice is FALSE only when the class is not intrinsic, IsAx is FALSE and
        // ProcessingActivex is set; that case alone registers the MappingOleColor2 form.
        if (isIntrinsic.flatmap(((InternalFunction)new GenericInternalFunction(this, 2, new object[] { env, globals }))).getHead() == Globals.FALSE) {
          // Registers CompleteName with the MappingOleColor2 result for (Orig, Target), followed
          // by PpinfoMappingOleColor2, Orig and Target.
          return env.lookupVariable(SymbolRegistry.PpinfoPutMap).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.MappingOleColor2).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PpinfoMappingOleColor2).crossCons(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil))))), null, globals);
        }
        // Registers CompleteName with MappingOleColor1 built from CondForOverrideProp, Orig,
        // Target and the spliced Params, followed by PpinfoMappingOleColor1 and the same
        // arguments.
        return env.lookupVariable(SymbolRegistry.PpinfoPutMap).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.MappingOleColor1).apply(env.lookupVariable(SymbolRegistry.CondForOverrideProp).crossCons(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(env.lookupVariable(SymbolRegistry.Params).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PpinfoMappingOleColor1).crossCons(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(env.lookupVariable(SymbolRegistry.Params).crossAppend(Compound.nil)))))), null, globals);
      }
      return Globals.TRUE;
    }
    /// <summary>
    /// Continuation for label 4, receiving IsNull(MappingFunc). A non-FALSE value is returned as
    /// is; FALSE falls through to the name comparison, giving an OR of the two tests.
    /// </summary>
    public Flowable ApplyBranchOnTrue(Sexp arg, Environment env, Globals globals) {
      // Each continuation needs a concrete value; a symbolic value throws UnknownErrorException
      // instead of choosing a branch.
      if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE) {
        Flowable value;
        // IsEqual's head decides: equal names give FALSE, different names give TRUE, which is then
        // passed to label 3.
        if (env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.OrigPropName).crossCons(env.lookupVariable(SymbolRegistry.TargetPropName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
          value = Globals.FALSE;
        } else {
          value = Globals.TRUE;
        }
        return value.flatmap(((InternalFunction)new GenericInternalFunction(this, 3, new object[] { env, globals })));
      } else {
        return arg;
      }
    }
    /// <summary>
    /// Continuation for label 3: returns FALSE for FALSE and the value itself otherwise, so it only
    /// checks that the value is concrete.
    /// </summary>
    public Flowable ApplyUnaryNot(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE) {
        return Globals.FALSE;
      } else {
        return arg;
      }
    }
    /// <summary>
    /// Continuation for label 2, receiving the intrinsic check. When that is FALSE, it computes
    /// IsAx AND ProcessingActivex, giving FALSE if IsAx is FALSE and ProcessingActivex's value
    /// otherwise, and passes the result to label 1.
    /// </summary>
    public Flowable ApplyNegatedBranch(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE) {
        Flowable value;
        if (env.lookupVariable(SymbolRegistry.IsAx).getHead() == Globals.FALSE) {
          value = Globals.FALSE;
        } else {
          value = env.lookupVariable(SymbolRegistry.ProcessingActivex);
        }
        return value.flatmap(((InternalFunction)new GenericInternalFunction(this, 1, new object[] { env, globals })));
      } else {
        return arg;
      }
    }
    /// <summary>
    /// Continuation for label 1: a non-FALSE value is kept; FALSE is replaced by NOT
    /// ProcessingActivex and passed on to label 0.
    /// </summary>
    public Flowable ApplyBranchOnFalse(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE) {
        Flowable value;
        if (env.lookupVariable(SymbolRegistry.ProcessingActivex).getHead() != Globals.FALSE) {
          value = Globals.FALSE;
        } else {
          value = Globals.TRUE;
        }
        return value.flatmap(((InternalFunction)new GenericInternalFunction(this, 0, new object[] { env, globals })));
      } else {
        return arg;
      }
    }
    /// <summary>
    /// Continuation for label 0: returns FALSE for FALSE and the value itself otherwise, after the
    /// concreteness check.
    /// </summary>
    public Flowable NegateConstant(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE) {
        return Globals.FALSE;
      } else {
        return arg;
      }
    }
    /// <summary>
    /// Resumes a labelled continuation created by flatmap. Each label unpacks the state array in
    /// the order its creator packed it and receives one solution as arg, which the matching labels
    /// cast to a Frame.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable value = null;
      switch (label) {
        case 18:
          value = BindLoneArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 17:
          value = BindTailArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 16:
          value = MatchGuardedExpression((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 15:
          // Labels 15, 13, 8 and 6 are guard filters: a non-FALSE guard value returns the saved
          // match frame in state[0], and FALSE drops it.
          if (arg != Globals.FALSE) {
            value = ((Flowable)state[0]);
          } else {
            return KStream.theEmptyStream;
          }
          break;
        case 14:
          value = MatchSingleExpression((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 13:
          if (arg != Globals.FALSE) {
            value = ((Flowable)state[0]);
          } else {
            return KStream.theEmptyStream;
          }
          break;
        // Label 12 comes from stage 1 under CallXOperator: for each matched frame it builds a
        // stage 2 closure over the closure's own env extended with that frame.
        case 12:
          Environment localFrame1 = env.adjoin(((Frame)(object)arg.getHead()));
          value = CreateStageTwo(localFrame1, (Globals)state[0]);
          break;
        case 11:
          value = MatchNestedSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 10:
          value = BindGuardArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 9:
          value = MatchFifthChain((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 8:
          if (arg != Globals.FALSE) {
            value = ((Flowable)state[0]);
          } else {
            return KStream.theEmptyStream;
          }
          break;
        case 7:
          value = MatchFifthSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 6:
          if (arg != Globals.FALSE) {
            value = ((Flowable)state[0]);
          } else {
            return KStream.theEmptyStream;
          }
          break;
        // Label 5 comes from stage 0 under CallXOperator: each matched frame gets its own
        // ApplyDefineRule run.
        case 5:
          Environment localFrame = env.adjoin(((Frame)(object)arg.getHead()));
          value = ApplyDefineRule(localFrame, (Globals)state[0]);
          break;
        // Labels 4 to 0 are the boolean steps of ApplyDefineRule; state holds the environment and
        // globals.
        case 4:
          value = ApplyBranchOnTrue((Sexp)arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 3:
          value = ApplyUnaryNot((Sexp)arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 2:
          value = ApplyNegatedBranch((Sexp)arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 1:
          value = ApplyBranchOnFalse((Sexp)arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 0:
          value = NegateConstant((Sexp)arg, (Environment)state[0], (Globals)state[1]);
          break;
      }
      return value;
    }
    /// <summary>
    /// Selects which stage apply runs: 0 registers a mapping, 1 and 3 capture arguments, 2 and 4
    /// rewrite an expression.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The environment goes to the ClosureAtom base and is read later as env; the globals argument
    /// is not stored.
    /// </summary>
    public RuleClosure(int cid, Environment env, Globals globals)
    : base(env) {
      this.closureid = cid;
    }
    /// <summary>
    /// Matches args against the pattern for this stage and runs the stage body in env extended with
    /// the first solution frame. When exp is CallXOperator, stages 0 and 1 instead run their body
    /// once for each solution frame through labels 5 and 12.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable value = null;
      Flowable new_frame = null;
      switch (closureid) {
        case 4:
          new_frame = MatchSinglePartPattern(args, env, globals);
          if (new_frame != KStream.theEmptyStream) {
            value = ApplyStageFour(env.adjoin(((Frame)(object)new_frame.getHead())), globals);
          }
          break;
        case 2:
          new_frame = MatchSingleBinding(args, env, globals);
          if (new_frame != KStream.theEmptyStream) {
            value = ApplyStageTwo(env.adjoin(((Frame)(object)new_frame.getHead())), globals);
          }
          break;
        case 3:
          new_frame = MatchTwoPartPattern(args, env, globals);
          if (new_frame != KStream.theEmptyStream) {
            value = CreateStageFour(env.adjoin(((Frame)(object)new_frame.getHead())), globals);
          }
          break;
        case 1:
          new_frame = MatchFourTermHead(args, env, globals);
          if (new_frame != KStream.theEmptyStream) {
            // Without CallXOperator only the head frame is used, so a single closure or a single
            // registration results.
            if (exp != SymbolRegistry.CallXOperator) {
              value = CreateStageTwo(env.adjoin(((Frame)(object)new_frame.getHead())), globals);
            } else {
              value = new_frame.flatmap(((InternalFunction)new GenericInternalFunction(this, 12, new object[] { globals })));
            }
          }
          break;
        case 0:
          new_frame = MatchSixthChain(args, env, globals);
          if (new_frame != KStream.theEmptyStream) {
            if (exp != SymbolRegistry.CallXOperator) {
              value = ApplyDefineRule(env.adjoin(((Frame)(object)new_frame.getHead())), globals);
            } else {
              value = new_frame.flatmap(((InternalFunction)new GenericInternalFunction(this, 5, new object[] { globals })));
            }
          }
          break;
      }
      // No match: under CallXOperator the result is the empty stream. Otherwise a symbol exp is
      // returned unchanged, and any other exp raises OutOfTheLanguageException.
      if (new_frame == KStream.theEmptyStream) {
        if (exp == SymbolRegistry.CallXOperator) {
          value = KStream.theEmptyStream;
        } else {
          if (exp is SymbolAtom) {
            value = exp;
          } else {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return value;
    }
    /// <summary>
    /// Makes a closure with the same stage over a new environment; globals is passed as null
    /// because the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new RuleClosure(closureid, env, null);
    }
  }
}
