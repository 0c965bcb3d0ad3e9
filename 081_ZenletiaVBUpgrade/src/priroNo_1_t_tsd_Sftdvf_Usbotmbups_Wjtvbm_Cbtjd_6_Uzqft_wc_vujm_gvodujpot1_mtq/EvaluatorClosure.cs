/*
 * Implements a Kablok closure whose integer id selects one of four rule bodies over s-expression
 * arguments. Id 3 accepts one AmpersandDot form holding Act and an AmpersandId form of
 * ObjectTypeName, then applies IsActivex to Act. Id 2 binds its whole argument list as a segment
 * and yields FALSE. Id 1 binds one CompleteName and runs an ancestor-type support check. Id 0
 * matches a leading element against a following pair and applies Caret. Failed matches return
 * KStream.theEmptyStream, compared by reference. Continuations handed to flatmap are
 * GenericInternalFunction labels that call decodes, so labels and state layouts must stay in step.
 */
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
  /// <summary>
  /// apply and call both use the env inherited from ClosureAtom, which has no local parameter in
  /// either method, so every rule body is evaluated against the environment this closure was built
  /// or copied with.
  /// </summary>
  [System.Serializable()]
  public class EvaluatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Matcher for id 3. It starts from the empty PairFrame and yields either a frame holding Act
    /// or theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Passes only when the argument list is non-nil and its cdr is nil, so exactly one argument:
      // (a) goes on, while () and (a b) both fail.
      if (! ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return EvaluateOperands(exp.car, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Second step of the id 3 match. exp is the single argument, and cframe is still empty here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A non-null return from the helper is taken as acceptance for AmpersandDot and is reused as
      // exp. The cast on the next line relies on that value being a Compound.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDot)) != null)
      {
        // Only the cdr goes on, which is the rest of the accepted form after its first element.
        return BindFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Expects exactly two operands. The first is bound as Act, and the second must itself be an
    /// AmpersandId form. With operands (v f), Act is bound to v and f is checked next, but (v) or
    /// (v f g) yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool result = (System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      if (! result)
      {
        // addBinding returns the extended frame, so cframe must be reassigned or the Act binding
        // would be lost.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Act, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // After dropping the first operand, the remainder must be exactly one element. This test
      // mirrors the one-argument test in EvaluateSingleArgument.
      result = (System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (! result)
      {
        return CheckSecondFunctor(exp.car, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Third step of the id 3 match. It applies the same helper as EvaluateOperands, but for
    /// SymbolAtoms.AmpersandId.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null)
      {
        return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Final step of the id 3 match. The tail must hold exactly one element, and that element must
    /// be equalp to KnownNameAtoms.ObjectTypeName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The ternary short-circuits on a nil list, so exp.car is never read when exp is nil. A nil
      // list, more than one element, or a non-matching element all fail.
      if (! ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : ! ((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! exp.car.equalp(KnownNameAtoms.ObjectTypeName)))
      {
        // The frame itself is returned as the result stream. apply later reads it back with
        // getHead and adjoins it.
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body of id 3. It looks up Act, which the matcher bound, wraps it with crossCons onto
    /// Compound.nil as a one-element argument list, and applies IsActivex to it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithNoArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolAtoms.IsActivex).apply(env.lookupVariable(SymbolAtoms.Act).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Matcher for id 2. It cannot fail on its own, since it always returns the frame that
    /// BindSegment builds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The same argument list is passed for both Compound parameters of BindSegment.
      return BindSegment(exp, exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Binds Other to a SegmentAtom built from the full argument list and Compound.nil. The
      // extended frame is both stored and returned.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Other, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Body of id 2. It ignores the bindings and always answers Globals.FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    /// <summary>
    /// Matcher for id 1. It binds CompleteName to the only argument and fails when the argument
    /// count is not exactly one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : ! ((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body of id 1. It first defines AncestorType as the result of Getancestorallsources applied
    /// to CompleteName. It then defines AncestorName from ApplyHeadBinding, which reads
    /// AncestorType, so the two definitions must stay in this order. forceAllSolutions is called on
    /// each defined value before the later lookups use it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutionPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.AncestorType, env.lookupVariable(SymbolAtoms.Getancestorallsources).apply(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.AncestorName, ApplyHeadBinding(env, globals))).forceAllSolutions();
      
      // This is an or over constants. If NullQuery on AncestorType is FALSE, ReduceCondition falls
      // through to an EqualQuery test. Any other non-symbolic result passes through unchanged, and
      // a symbolic one throws.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfrm_0001 = env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.AncestorType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5 /* ReduceCondition */, new System.Object[] {env, globals}));
      // Only the first solution is inspected. Any head other than FALSE counts as true, and the
      // method then answers TRUE without looking at AncestorName.
      if ((System.Object) sfrm_0001.getHead() != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      }
      else
      {
        
        // This is the same or pattern applied to AncestorName. It is true when AncestorName is
        // null under NullQuery or equals KnownNameAtoms.MinusOneValue.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfrm_0002 = env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.AncestorName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3 /* ReduceMarkedCondition */, new System.Object[] {env, globals}));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sfrm_0003;
        // sfrm_0003 holds the negation of that test. It is FALSE when AncestorName was null or
        // MinusOneValue, and TRUE otherwise.
        if ((System.Object) sfrm_0002.getHead() != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable skip_0004 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
          sfrm_0003 = skip_0004;
        }
        else
        {
          sfrm_0003 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        // When AncestorName failed the test, IsNotSupportedType is asked about AncestorType, and
        // otherwise about AncestorName. If that answer's head is FALSE, the result is
        // AncestorsSupported applied to AncestorName, and otherwise FALSE. For example,
        // AncestorName equal to MinusOneValue with a supported AncestorType reaches
        // AncestorsSupported.
        return (System.Object) ((System.Object) sfrm_0003.getHead() == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.IsNotSupportedType).apply(env.lookupVariable(SymbolAtoms.AncestorType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolAtoms.IsNotSupportedType).apply(env.lookupVariable(SymbolAtoms.AncestorName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.AncestorsSupported).apply(env.lookupVariable(SymbolAtoms.AncestorName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    /// <summary>
    /// flatmap continuation with label 5. It extends a false NullQuery result with the equality
    /// check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only constant values can be tested against FALSE. A symbolic value stops evaluation with
      // UnknownErrorException rather than being treated as true.
      bool result = ! arg.symbolicP();
      if (! result)
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      result = ! ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      if (! result)
      {
        // Compares the value MUtils.the_sexecuting gives for CompleteName and AncestorType against
        // CompleteName itself. Each solution is then passed through label 4.
        return env.lookupVariable(SymbolAtoms.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.CompleteName, env.lookupVariable(SymbolAtoms.AncestorType)).crossCons(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4 /* SimplifyCondition */, new System.Object[] {env, globals}));
      }
      else
      {
        // A non-FALSE constant short-circuits the or and is returned as is.
        return arg;
      }
    }
    /// <summary>
    /// Label 4 continuation, the last step of the or. It keeps the symbolic check and returns the
    /// constant result, with FALSE passed on unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool result = ! arg.symbolicP();
      if (! result)
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      result = ! ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      if (! result)
      {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Label 3 continuation. It has the same shape as ReduceCondition, but when NullQuery on
    /// AncestorName is FALSE it tests whether AncestorName equals MinusOneValue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceMarkedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool result = ! arg.symbolicP();
      if (! result)
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      result = ! ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      if (! result)
      {
        // Each EqualQuery solution is passed through label 2. The env and globals are carried in
        // the state array, in the order call expects.
        return env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.AncestorName).crossCons(KnownNameAtoms.MinusOneValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2 /* SimplifyMarkedCondition */, new System.Object[] {env, globals}));
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Label 2 continuation. It rejects symbolic results and otherwise returns the constant, so
    /// FALSE stays FALSE and anything else passes through.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyMarkedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool result = ! arg.symbolicP();
      if (! result)
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      result = ! ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      if (! result)
      {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Produces the value defined as AncestorName. It matches the first solution of AncestorType
    /// against an AmpersandType form with one operand. On success it applies the GetCompleteName
    /// member of SymbolTable to AncestorType. On failure it returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the first solution of AncestorType is examined, because getHead is used rather than
      // iterating the stream.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(SymbolAtoms.AncestorType).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_1458 = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame env_1459 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The match starts from the empty PairFrame. A result that is not theEmptyStream means the
      // form was recognised and TypeName was bound.
      if (! ((System.Object) (env_1458 = CheckFirstFunctor(arg, env_1459, env, globals)) == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        // Reassigning the parameter affects only this call. The caller's env in
        // EvaluateSolutionPipeline does not see the TypeName binding.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env_1458.getHead());
        // The argument passed is AncestorType, not the bound TypeName. The adjoined frame only
        // shapes the environment this lookup runs in.
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.AncestorType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
      }
      else
      {
        env_1458 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Returning Compound.nil lets NullQuery on AncestorName in EvaluateSolutionPipeline take
        // the null branch.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    }
    /// <summary>
    /// Applies the helper for SymbolAtoms.AmpersandType. On acceptance it hands the operands to
    /// BindSingleOperand, and otherwise it yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandType)) != null)
      {
        return BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds TypeName when exactly one operand is present. (t) binds t, while () and (t u) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : ! ((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matcher for id 0. The first argument is run through MatchSchArgs with a BindingMatcher. The
    /// result is then passed through a SchMatcherInternalFunction keyed by SymbolAtoms.Exp, and
    /// finally through MatchKeywordPair with the remaining arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // Each stage is flatmapped, so every frame the matcher yields is tried against the pair.
        // Label 0's state carries exp.cdr first, then env and globals, which is the order call
        // unpacks.
        return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolAtoms.Exp, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0 /* MatchKeywordPair */, new System.Object[] {exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Label 0 continuation, where cframe is a frame produced by the matcher stages. The remaining
    /// arguments must be exactly two, and the first must equalp the ElemOrig value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // For example, with remaining arguments (k v) and ElemOrig bound to k, ElemDest is bound to
      // v. With (k) or (k v w), theEmptyStream results.
      bool result = ! (exp.Length() == 2);
      if (! result)
      {
        // firstValue is read from the ElemOrig binding, which BindingMatcher adds. A frame without
        // that binding depends on what getBinding returns.
        result = cframe.getBinding(SymbolAtoms.ElemOrig).firstValue().equalp(exp.car);
        if (! result)
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          exp = exp.cdr;
          // The second element becomes ElemDest, and the frame carrying it is returned as the only
          // solution.
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ElemDest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
          exp = exp.cdr;
          return cframe;
        }
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body of id 0. It applies Caret to the two-element list made of Exp and ElemDest, both taken
    /// from the adjoined environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolAtoms.Caret).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(env.lookupVariable(SymbolAtoms.ElemDest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Dispatches the flatmap continuations by label. Labels 7, 6 and 1 receive a solution frame in
    /// arg and adjoin its head to the closure's env. Labels 5 to 2 receive a candidate value. Label
    /// 0 receives the frame itself. An unknown label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnl_1933 = null;
      switch (label)
      {
        case 7:
        {
          // The adjoined environment is written to InternalFunction.addjoinresult and then read
          // back as the argument to the body.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          returnl_1933 = InvokeWithNoArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        }
        
        case 6:
        {
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          returnl_1933 = ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        }
        
        // Labels 5 to 2 expect state to be {env, globals}, matching the arrays built in
        // EvaluateSolutionPipeline and the reducers.
        case 5:
        {
          returnl_1933 = ReduceCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
          break;
        }
        
        case 4:
        {
          returnl_1933 = SimplifyCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
          break;
        }
        
        case 3:
        {
          returnl_1933 = ReduceMarkedCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
          break;
        }
        
        case 2:
        {
          returnl_1933 = SimplifyMarkedCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
          break;
        }
        
        case 1:
        {
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          returnl_1933 = ApplyMatchedPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        }
        
        case 0:
        {
          // Here arg is cast straight to Frame, because the preceding matcher stage yields frames
          // as its solutions.
          returnl_1933 = MatchKeywordPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        }
        
      }
      return returnl_1933;
    }
    /// <summary>
    /// Fixed at construction, and copied by getcopy. Values 0 to 3 select a rule body in apply.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored. Only the id and the environment passed to the base are
    /// kept.
    /// </summary>
    public EvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Runs the rule chosen by closureid. The matcher result is theEmptyStream when matching
    /// failed, or a stream of frames otherwise. With exp equal to Callxoperator, ids 3, 2 and 0
    /// flatmap every frame through call, and otherwise only the head frame is used.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_1936 = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_1937 = null;
      // An id outside 0 to 3 leaves both results null. The failure check below then does not fire,
      // so null is returned.
      switch (closureid)
      {
        case 3:
        {
          result_1937 = EvaluateSingleArgument(args, env, globals);
          // The reference comparison works because matchers return the shared
          // KStream.theEmptyStream instance on failure.
          if (result_1937 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if ((System.Object) exp == (System.Object) SymbolAtoms.Callxoperator)
            {
              result_1936 = result_1937.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7 /* InvokeWithNoArguments */, new System.Object[] {globals}));
            }
            else
            {
              // Outside Callxoperator mode, only the first solution frame is adjoined and
              // evaluated.
              result_1936 = InvokeWithNoArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_1937.getHead()), globals);
            }
          }
          break;
        }
        
        case 2:
        {
          result_1937 = StartSegmentMatch(args, env, globals);
          if (result_1937 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if ((System.Object) exp == (System.Object) SymbolAtoms.Callxoperator)
            {
              result_1936 = result_1937.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6 /* ReturnFalse */, new System.Object[] {globals}));
            }
            else
            {
              result_1936 = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_1937.getHead()), globals);
            }
          }
          break;
        }
        
        case 1:
        {
          // Unlike the other ids, id 1 has no Callxoperator branch and always evaluates the first
          // frame.
          result_1937 = MatchSingleBinding(args, env, globals);
          if (result_1937 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            result_1936 = EvaluateSolutionPipeline(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_1937.getHead()), globals);
          }
          break;
        }
        
        case 0:
        {
          result_1937 = MatchSchemeArguments(args, env, globals);
          if (result_1937 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if ((System.Object) exp == (System.Object) SymbolAtoms.Callxoperator)
            {
              result_1936 = result_1937.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1 /* ApplyMatchedPattern */, new System.Object[] {globals}));
            }
            else
            {
              result_1936 = ApplyMatchedPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_1937.getHead()), globals);
            }
          }
          break;
        }
        
      }
      // On a failed match, Callxoperator mode yields an empty stream. Otherwise a SymbolAtom exp
      // is returned unchanged, and any other exp is rejected with OutOfTheLanguageException.
      if (result_1937 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if ((System.Object) exp == (System.Object) SymbolAtoms.Callxoperator)
        {
          result_1936 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
          {
            result_1936 = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result_1936;
    }
    /// <summary>
    /// Produces a closure with the same id over a different environment. The globals argument is
    /// passed as null, which the constructor does not store.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new EvaluatorClosure(closureid, env, null);
    }
    /// <summary>
    /// Matcher function plugged into SchMatcherFuncList. It accepts any expression and records it
    /// as ElemOrig, which MatchKeywordPair later compares against.
    /// </summary>
    [System.Serializable()]
    public class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
      /// <summary>
      /// Set by the constructor. The match method's own env parameter has the same name, so inside
      /// match that name refers to the parameter.
      /// </summary>
      private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      public BindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
      {
        env = e;
      }
      /// <summary>
      /// Never fails. It returns the input frame extended by one ElemOrig binding to exp.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ElemOrig, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
        return cframe;
      }
    }
  }
}
