/*
 * Implements four interpreter closures, chosen by closureid, whose apply method matches the
 * argument list against a pattern, builds a binding frame, adjoins it to the captured environment
 * and evaluates a body made of calls on environment variables. Pattern helpers return either a
 * Frame, which serves as a one-solution result, or KStream.theEmptyStream on a mismatch.
 * Alternative patterns are chained with interleave and flatmap through GenericPromise and
 * GenericInternalFunction objects that carry a numeric label and a state array; those objects call
 * back into call, which maps each label to the method that continues the work. Body steps pass
 * values through variables defined on the adjoined environment, such as CurrentValue,
 * SelectedValue and QueryInfo, so the order of defineVariable and setVariable steps matters.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  
  /// <summary>
  /// A ClosureAtom whose behavior is fixed by closureid (apply handles 0 to 3); the environment it
  /// closes over comes from the base constructor and is the env that apply and call labels 7 and 0
  /// adjoin frames to.
  /// </summary>
  [System.Serializable()]
  public class LogicClosure : ClosureAtom
  {
    /// <summary>
    /// Pattern for closure 3. It succeeds only when args is a one-element list whose single element
    /// is Compound.nil, because the condition rejects a nil list, a list with a second element, and
    /// a first element other than nil. On success it returns the empty frame PairFrame.nil, so
    /// nothing is bound. For example, args (nil) matches, while () and (x) give the empty stream
    /// and send apply into its failure handling.
    /// </summary>
    public Flowable ValidateEmptyArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ((!((exp) == (Compound.nil) || (exp.cdr != Compound.nil || (exp.car != Compound.nil)))))
      {
        return cframe;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Body of closure 3: looks up the procedure bound to ThenBranch and calls it with an empty
    /// argument list and a null continuation expression; that call's result is the closure's
    /// result.
    /// </summary>
    public Flowable RunThenBranch(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.ThenBranch).apply(((Compound) (Compound.nil)), ((Flowable) (null)), globals);
      }
    
    /// <summary>
    /// Pattern for closure 2. It requires exactly two arguments and binds the first to FirstValue
    /// and the second to SecondValue in a fresh frame; any other length yields the empty stream.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstValue, ((Flowable) (exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondValue, ((Flowable) (exp.car))));
        exp = exp.cdr;
        return cframe;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Body of closure 2. It first defines CurrentValue as nil, then defines SelectedValue as
    /// whichever argument IsOfKind reports as being of the TargetKind symbol, testing FirstValue
    /// before SecondValue; the chosen Assign method stores the other argument in CurrentValue. For
    /// example, if only SecondValue is of that kind, SelectedValue becomes SecondValue and
    /// CurrentValue becomes FirstValue; if neither is, SelectedValue is nil and CurrentValue stays
    /// nil. The define must come first because the Assign methods overwrite it.
    /// </summary>
    public Flowable ExecuteLogicStep(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.CurrentValue, ((Flowable) (Compound.nil))))).forceAllSolutions();
      ((Sexp) (env.defineVariable(SymbolCatalog.SelectedValue, env.lookupVariable(SymbolCatalog.IsOfKind).apply(env.lookupVariable(SymbolCatalog.FirstValue).crossCons(((Sexp) SymbolCatalog.TargetKind).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).getHead() == Globals.FALSE ? (env.lookupVariable(SymbolCatalog.IsOfKind).apply(env.lookupVariable(SymbolCatalog.SecondValue).crossCons(((Sexp) SymbolCatalog.TargetKind).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).getHead() == Globals.FALSE ? ((Flowable) (Compound.nil)) : AssignSecondValue(env, globals)) : AssignFirstValue(env, globals)))).forceAllSolutions();
      // Replaces CurrentValue: an empty value becomes nil, and a non-empty one becomes the result
      // of ProcessRuleBody, which itself reads the CurrentValue set in the previous step.
      env.setVariable(SymbolCatalog.CurrentValue, env.lookupVariable(SymbolCatalog.IsEmpty).apply(env.lookupVariable(SymbolCatalog.CurrentValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).getHead() != Globals.FALSE ? ((Flowable) (Compound.nil)) : ProcessRuleBody(env, globals)).forceAllSolutions();
      // Short-circuit or: IsEmpty(SelectedValue) is flatmapped through label 10, which consults
      // IsEmpty(CurrentValue) only when the first test is FALSE. If either value is empty the
      // result is nil; only when both are non-empty does BuildQueryFrame run.
      return env.lookupVariable(SymbolCatalog.IsEmpty).apply(env.lookupVariable(SymbolCatalog.SelectedValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals })).getHead() != Globals.FALSE ? (((Flowable) (Compound.nil))) : BuildQueryFrame(env, globals);
      }
    
    /// <summary>
    /// Continuation for label 10 in the or chain. A symbolic, unreduced condition raises
    /// UnknownErrorException; a FALSE value moves on to test IsEmpty(CurrentValue) through label 9;
    /// any other value already counts as true and is returned unchanged.
    /// </summary>
    public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
        }
      
      if ((((Sexp) (arg)) == (Globals.FALSE)))
      {
        return env.lookupVariable(SymbolCatalog.IsEmpty).apply(env.lookupVariable(SymbolCatalog.CurrentValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
        }
      else
      {
        return arg;
        }
      }
    
    /// <summary>
    /// Last link of the chain started in ExecuteLogicStep: the same symbolic check as
    /// ReduceCondition, after which FALSE is returned as FALSE and any other value unchanged, so
    /// the whole test takes the second test's value.
    /// </summary>
    public Flowable ReduceConditionConstant(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
        }
      
      if ((((Sexp) (arg)) == (Globals.FALSE)))
      {
        return Globals.FALSE;
        }
      else
      {
        return arg;
        }
      }
    
    /// <summary>
    /// Defines QueryInfo as BuildQuery applied to SelectedValue, then returns nil when the
    /// QueryTarget part of QueryInfo, read through MUtils.the_sexecuting, is empty; otherwise
    /// ExecuteQueryBody runs, which depends on QueryInfo having been defined here.
    /// </summary>
    public Flowable BuildQueryFrame(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.QueryInfo, ((Flowable) (env.lookupVariable(SymbolCatalog.BuildQuery).apply(env.lookupVariable(SymbolCatalog.SelectedValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.IsEmpty).apply(MUtils.the_sexecuting(SymbolCatalog.QueryTarget, env.lookupVariable(SymbolCatalog.QueryInfo)).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).getHead() != Globals.FALSE ? (((Flowable) (Compound.nil))) : ExecuteQueryBody(env, globals);
      }
    
    /// <summary>
    /// When the QueryIsChecked part of QueryInfo is FALSE, BuildAssertionStep runs first; its
    /// result is only forced, not kept. QueryResult is then defined as Combine applied to
    /// ToList(ResolveMember(CurrentValue, QueryTarget)) and NormalizeArguments(QueryArguments).
    /// </summary>
    public Flowable ExecuteQueryBody(Environment env, Globals globals)
    {
      ((Flowable) (MUtils.the_sexecuting(SymbolCatalog.QueryIsChecked, env.lookupVariable(SymbolCatalog.QueryInfo)).getHead() != Globals.FALSE ? ((Flowable) (Globals.TRUE)) : BuildAssertionStep(env, globals))).forceAllSolutions();
      ((Sexp) (env.defineVariable(SymbolCatalog.QueryResult, ((Flowable) (env.lookupVariable(SymbolCatalog.Combine).apply(env.lookupVariable(SymbolCatalog.ToList).apply(env.lookupVariable(SymbolCatalog.ResolveMember).apply(env.lookupVariable(SymbolCatalog.CurrentValue).crossCons(MUtils.the_sexecuting(SymbolCatalog.QueryTarget, env.lookupVariable(SymbolCatalog.QueryInfo)).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.NormalizeArguments).apply(MUtils.the_sexecuting(SymbolCatalog.QueryArguments, env.lookupVariable(SymbolCatalog.QueryInfo)).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      // A FALSE QueryIsFinal part sends QueryResult through FinalizeResult; any other value
      // returns QueryResult as stored.
      return MUtils.the_sexecuting(SymbolCatalog.QueryIsFinal, env.lookupVariable(SymbolCatalog.QueryInfo)).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.FinalizeResult).apply(env.lookupVariable(SymbolCatalog.QueryResult).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals) : env.lookupVariable(SymbolCatalog.QueryResult);
      }
    
    /// <summary>
    /// Defines AssertionKind as GetKind of CurrentValue, then calls the AssertMethod member of
    /// AssertionService with two arguments: a message built by BuildMessage from
    /// DescribeValue(CurrentValue), the Separator keyword and AssertionKind, and the QueryTarget
    /// part of QueryInfo. It reads QueryInfo, so it can run only after BuildQueryFrame has defined
    /// it.
    /// </summary>
    public Flowable BuildAssertionStep(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.AssertionKind, ((Flowable) (env.lookupVariable(SymbolCatalog.GetKind).apply(env.lookupVariable(SymbolCatalog.CurrentValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      return MUtils.the_sexecuting(SymbolCatalog.AssertMethod, env.lookupVariable(SymbolCatalog.AssertionService)).apply(env.lookupVariable(SymbolCatalog.BuildMessage).apply(env.lookupVariable(SymbolCatalog.DescribeValue).apply(env.lookupVariable(SymbolCatalog.CurrentValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Sexp) Keywords.Separator).crossCons(env.lookupVariable(SymbolCatalog.AssertionKind).crossCons(((Flowable) (Compound.nil))))), ((Flowable) (null)), globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.QueryTarget, env.lookupVariable(SymbolCatalog.QueryInfo)).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
      }
    
    /// <summary>
    /// Defines RuleTarget from ResolveRuleEnvironment and returns nil when it is empty; otherwise
    /// ApplyRuleMatch supplies the value. ExecuteLogicStep stores whatever this returns back into
    /// CurrentValue.
    /// </summary>
    public Flowable ProcessRuleBody(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.RuleTarget, ((Flowable) (ResolveRuleEnvironment(env, globals)))))).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.IsEmpty).apply(env.lookupVariable(SymbolCatalog.RuleTarget).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).getHead() != Globals.FALSE ? (((Flowable) (Compound.nil))) : ApplyRuleMatch(env, globals);
      }
    
    /// <summary>
    /// Parses RuleTarget with the ParseMethod of ExpressionService into RuleExpression. When
    /// TryMatchFrame finds the parsed form to be a HeadFunctor or RestFunctor compound, ApplySymbol
    /// is called with the RuleKeyword keyword and the evaluated expression, and the result is
    /// RuleTarget unless that call yields FALSE, in which case it is nil. With no match the result
    /// is TRUE.
    /// </summary>
    public Flowable ApplyRuleMatch(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.RuleExpression, ((Flowable) (MUtils.the_sexecuting(SymbolCatalog.ParseMethod, env.lookupVariable(SymbolCatalog.ExpressionService)).apply(env.lookupVariable(SymbolCatalog.RuleTarget).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      return TryMatchFrame(env, globals).getHead() != Globals.FALSE ? ((Flowable) (env.lookupVariable(SymbolCatalog.ApplySymbol).apply(((Sexp) Keywords.RuleKeyword).crossCons(MUtils.the_sexecuting(SymbolCatalog.EvaluateMethod, env.lookupVariable(SymbolCatalog.ExpressionService)).apply(env.lookupVariable(SymbolCatalog.RuleExpression).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).getHead() == Globals.FALSE ? ((Flowable) (Compound.nil)) : env.lookupVariable(SymbolCatalog.RuleTarget))) : ((Flowable) (Globals.TRUE));
      }
    
    /// <summary>
    /// Returns TRUE when InterleaveMatches on the head of RuleExpression produces anything other
    /// than the empty-stream object, and FALSE otherwise; the frames themselves are dropped, so
    /// only the shape test matters.
    /// </summary>
    public Flowable TryMatchFrame(Environment env, Globals globals)
    {
      Sexp exp = ((Sexp) env.lookupVariable(SymbolCatalog.RuleExpression).getHead());
      Flowable solutionStream = null;
      Frame cframe = PairFrame.nil;
      if ((!(((object) (solutionStream = InterleaveMatches(exp, cframe, env, globals))) == KStream.theEmptyStream)))
      {
        return Globals.TRUE;
        }
      else
      {
        solutionStream = PairFrame.nil;
        return Globals.FALSE;
        }
      }
    
    /// <summary>
    /// Tries the HeadFunctor pattern first and interleaves its frames with a GenericPromise for
    /// label 8, which call resolves to the RestFunctor pattern; joinframe keeps the incoming frame
    /// so the deferred branch starts from the same bindings.
    /// </summary>
    public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame joinframe = cframe;
      Flowable solutionStream = null;
      solutionStream = ExtractLeadingPattern(exp, cframe, env, globals);
      return solutionStream.interleave(new GenericPromise(this, 8, new object[] { exp, joinframe, env, globals }));
      }
    
    /// <summary>
    /// Target of label 8; forwards the state captured by InterleaveMatches to MatchExpression.
    /// </summary>
    public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchExpression(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// A RestFunctor compound has its argument list, the cdr, bound as a segment; any other shape
    /// gives the empty stream.
    /// </summary>
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RestFunctor)) != null)
      {
        return MatchSegment(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddSegmentBinding(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Binds SegmentVariable to a SegmentAtom running from exp to Compound.nil, that is the whole
    /// argument list, and returns the extended frame as the single solution.
    /// </summary>
    public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// First alternative in InterleaveMatches: a HeadFunctor compound passes its arguments on to be
    /// bound as a segment, and other shapes give the empty stream.
    /// </summary>
    public Flowable ExtractLeadingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.HeadFunctor)) != null)
      {
        return ExtractSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable ExtractSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddSegmentBindingFromCompound(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Same binding as AddSegmentBinding: SegmentVariable receives the full argument list as a
    /// segment.
    /// </summary>
    public Flowable AddSegmentBindingFromCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Decomposes the head of CurrentValue in order. A PairFunctor with exactly two arguments binds
    /// ArgumentsVariable and ValueVariable and yields the ArgumentsVariable value; failing that, a
    /// SingleFunctor with exactly one argument binds ValueVariable and yields the result of calling
    /// DefaultRule with no arguments; anything else yields nil. For example, a pair form with
    /// arguments a and b returns a.
    /// </summary>
    public Flowable ResolveRuleEnvironment(Environment env, Globals globals)
    {
      Sexp exp = ((Sexp) env.lookupVariable(SymbolCatalog.CurrentValue).getHead());
      Flowable solutionStream = null;
      Frame cframe = PairFrame.nil;
      if ((!(((object) (solutionStream = MatchFirstClause(exp, cframe, env, globals))) == KStream.theEmptyStream)))
      {
        // The lookup that follows must go through the adjoined environment, where the pattern's
        // bindings live.
        env = env.adjoin(((Frame) ((object) solutionStream.getHead())));
        return env.lookupVariable(SymbolCatalog.ArgumentsVariable);
        }
      else
      {
        if ((!(((object) (solutionStream = MatchSingleBinding(exp, cframe, env, globals))) == KStream.theEmptyStream)))
        {
          env = env.adjoin(((Frame) ((object) solutionStream.getHead())));
          return env.lookupVariable(SymbolCatalog.DefaultRule).apply(((Compound) (Compound.nil)), ((Flowable) (null)), globals);
          }
        else
        {
          solutionStream = PairFrame.nil;
          return Compound.nil;
          }
        }
      }
    
    /// <summary>
    /// Second alternative in ResolveRuleEnvironment: only a SingleFunctor compound reaches
    /// BindSingleAtom.
    /// </summary>
    public Flowable MatchSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SingleFunctor)) != null)
      {
        return BindSingleAtom(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Succeeds only on exactly one argument, binding it to ValueVariable; an empty list or a list
    /// of two or more gives the empty stream.
    /// </summary>
    public Flowable BindSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!((exp) == (Compound.nil) || (exp.cdr != Compound.nil))))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueVariable, ((Flowable) (exp.car))));
        return cframe;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// First alternative in ResolveRuleEnvironment: only a PairFunctor compound reaches
    /// BindTwoClauseValues.
    /// </summary>
    public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PairFunctor)) != null)
      {
        return BindTwoClauseValues(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Requires exactly two arguments: the first goes to ArgumentsVariable and the second to
    /// ValueVariable; any other count gives the empty stream.
    /// </summary>
    public Flowable BindTwoClauseValues(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgumentsVariable, ((Flowable) (exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueVariable, ((Flowable) (exp.car))));
        exp = exp.cdr;
        return cframe;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Chosen when FirstValue is of the target kind: the other argument, SecondValue, becomes
    /// CurrentValue, and FirstValue is returned to become SelectedValue.
    /// </summary>
    public Flowable AssignFirstValue(Environment env, Globals globals)
    {
      env.setVariable(SymbolCatalog.CurrentValue, env.lookupVariable(SymbolCatalog.SecondValue)).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.FirstValue);
      }
    
    /// <summary>
    /// Mirror of AssignFirstValue, chosen when only SecondValue is of the target kind: FirstValue
    /// becomes CurrentValue and SecondValue is returned.
    /// </summary>
    public Flowable AssignSecondValue(Environment env, Globals globals)
    {
      env.setVariable(SymbolCatalog.CurrentValue, env.lookupVariable(SymbolCatalog.FirstValue)).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.SecondValue);
      }
    
    /// <summary>
    /// Pattern for closure 1. An empty argument list fails at once. Otherwise the first argument is
    /// matched by ExpandHead, and each resulting frame goes through label 6, which binds
    /// RestArguments to a segment of the remaining arguments. For args (p x y) with p a matching
    /// form, the frames bind ExpressionVariable to p and RestArguments to the segment x y.
    /// </summary>
    public Flowable ExpandCompoundArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ((!((exp) == (Compound.nil))))
      {
        return ExpandHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Target of label 6: the frame arrives as arg from the flatmap, and the remaining arguments
    /// come from the captured state.
    /// </summary>
    public Flowable ExpandSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddExpandedSegment(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Binds RestArguments, not SegmentVariable, to a segment over the arguments after the first;
    /// when only one argument was given, that list is nil.
    /// </summary>
    public Flowable AddExpandedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.RestArguments, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Takes the frames from InterleaveExpansion and flatmaps each through label 5, which adds
    /// ExpressionVariable bound to the whole first argument so ProcessSequenceBody can parse it.
    /// </summary>
    public Flowable ExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable solutionStream = null;
      solutionStream = InterleaveExpansion(exp, cframe, env, globals);
      return solutionStream.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
      }
    
    /// <summary>
    /// Target of label 5: records the first argument, as given, under ExpressionVariable on a frame
    /// from the pattern match.
    /// </summary>
    public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionVariable, ((Flowable) (exp))));
      return cframe;
      }
    
    /// <summary>
    /// Accepts the first argument in three shapes: SymbolFunctor is tried directly, then label 4
    /// defers to PairFunctor, which in turn interleaves with label 3 for SingleFunctor. Every
    /// branch joins from the same starting frame.
    /// </summary>
    public Flowable InterleaveExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame joinframe = cframe;
      Flowable solutionStream = null;
      solutionStream = MatchPatternHead(exp, cframe, env, globals);
      return solutionStream.interleave(new GenericPromise(this, 4, new object[] { exp, joinframe, env, globals }));
      }
    
    /// <summary>
    /// Target of label 3, the last alternative, forwarding to the SingleFunctor pattern.
    /// </summary>
    public Flowable DispatchExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchExpansionPattern(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Used by label 4 to try the PairFunctor pattern before the label 3 alternative.
    /// </summary>
    public Flowable DispatchFrameExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return ExpandPatternTail(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Accepts a SingleFunctor compound and binds its arguments as a segment; other shapes give the
    /// empty stream.
    /// </summary>
    public Flowable MatchExpansionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SingleFunctor)) != null)
      {
        return ExpansionSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable ExpansionSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddExpansionSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddExpansionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Accepts a PairFunctor compound and binds its arguments as a segment; other shapes give the
    /// empty stream.
    /// </summary>
    public Flowable ExpandPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PairFunctor)) != null)
      {
        return ExpandPatternSegment(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable ExpandPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddPatternSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// First alternative for closure 1's first argument: a SymbolFunctor compound, whose arguments
    /// are bound as a segment.
    /// </summary>
    public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFunctor)) != null)
      {
        return MatchPatternTail(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddPatternTailSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddPatternTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Body of closure 1. It defines ParsedExpression by parsing ExpressionVariable with
    /// ExpressionService, then defines HeadValue as the SuccessFrame keyword when ContainsKind
    /// reports the value bound to TargetKind among RestArguments, or as ResolveHeadValue otherwise.
    /// Here TargetKind is looked up as a variable, whereas ExecuteLogicStep passes the symbol
    /// itself to IsOfKind.
    /// </summary>
    public Flowable ProcessSequenceBody(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.ParsedExpression, ((Flowable) (MUtils.the_sexecuting(SymbolCatalog.ParseMethod, env.lookupVariable(SymbolCatalog.ExpressionService)).apply(env.lookupVariable(SymbolCatalog.ExpressionVariable).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      ((Sexp) (env.defineVariable(SymbolCatalog.HeadValue, env.lookupVariable(SymbolCatalog.ContainsKind).apply(env.lookupVariable(SymbolCatalog.TargetKind).crossCons(env.lookupVariable(SymbolCatalog.RestArguments).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).getHead() != Globals.FALSE ? ((Flowable) (Keywords.SuccessFrame)) : ResolveHeadValue(env, globals)))).forceAllSolutions();
      // When ParsedExpression is neither a HeadFunctor nor a RestFunctor form, ApplySymbol
      // receives HeadValue and the RuleKeyword keyword; otherwise it receives the SequenceKeyword
      // keyword and Flatten of the evaluated ParsedExpression, and HeadValue goes unused.
      return CheckHasRest(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.HeadValue).crossCons(((Sexp) Keywords.RuleKeyword).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals) : env.lookupVariable(SymbolCatalog.ApplySymbol).apply(((Sexp) (Keywords.SequenceKeyword)).crossCons(env.lookupVariable(SymbolCatalog.Flatten).apply(MUtils.the_sexecuting(SymbolCatalog.EvaluateMethod, env.lookupVariable(SymbolCatalog.ExpressionService)).apply(env.lookupVariable(SymbolCatalog.ParsedExpression).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
      }
    
    /// <summary>
    /// Returns TRUE when the head of ParsedExpression matches the HeadFunctor pattern or, through
    /// label 2, the RestFunctor pattern, and FALSE otherwise.
    /// </summary>
    public Flowable CheckHasRest(Environment env, Globals globals)
    {
      Sexp exp = ((Sexp) env.lookupVariable(SymbolCatalog.ParsedExpression).getHead());
      Flowable solutionStream = null;
      Frame cframe = PairFrame.nil;
      if ((!(((object) (solutionStream = ProbeClauseFrame(exp, cframe, env, globals))) == KStream.theEmptyStream)))
      {
        return Globals.TRUE;
        }
      else
      {
        solutionStream = PairFrame.nil;
        return Globals.FALSE;
        }
      }
    
    /// <summary>
    /// Interleaves the HeadFunctor probe with a deferred label 2 probe for RestFunctor, both
    /// starting from the same frame.
    /// </summary>
    public Flowable ProbeClauseFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame joinframe = cframe;
      Flowable solutionStream = null;
      solutionStream = ProbeExpression(exp, cframe, env, globals);
      return solutionStream.interleave(new GenericPromise(this, 2, new object[] { exp, joinframe, env, globals }));
      }
    
    /// <summary>
    /// Target of label 2; forwards the captured state to the RestFunctor check.
    /// </summary>
    public Flowable DispatchProbe(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return DispatchProbeChecked(exp, cframe, env, globals);
      }
    
    public Flowable DispatchProbeChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RestFunctor)) != null)
      {
        return ProbeSegmentOnly(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable ProbeSegmentOnly(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddProbeSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddProbeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// A HeadFunctor compound has its arguments bound as a segment; any other shape gives the empty
    /// stream.
    /// </summary>
    public Flowable ProbeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.HeadFunctor)) != null)
      {
        return ProbeTail(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable ProbeTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddProbeTailSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddProbeTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Inspects the head of ExpressionVariable. When it has the shape PairFunctor(h,
    /// SymbolFunctor(EmptyKeyword)), h is bound to BodyHead and EvaluateBodyStep supplies the
    /// value; any other shape gives the SuccessFrame keyword.
    /// </summary>
    public Flowable ResolveHeadValue(Environment env, Globals globals)
    {
      Sexp exp = ((Sexp) env.lookupVariable(SymbolCatalog.ExpressionVariable).getHead());
      Flowable solutionStream = null;
      Frame cframe = PairFrame.nil;
      if ((!(((object) (solutionStream = BodyFrameCheck(exp, cframe, env, globals))) == KStream.theEmptyStream)))
      {
        env = env.adjoin(((Frame) ((object) solutionStream.getHead())));
        return EvaluateBodyStep(env, globals);
        }
      else
      {
        solutionStream = PairFrame.nil;
        return Keywords.SuccessFrame;
        }
      }
    
    /// <summary>
    /// Defines BodyValue as ConvertBody of BodyHead, which exists only in the environment adjoined
    /// by ResolveHeadValue.
    /// </summary>
    public Flowable EvaluateBodyStep(Environment env, Globals globals)
    {
      ((Sexp) (env.defineVariable(SymbolCatalog.BodyValue, ((Flowable) (env.lookupVariable(SymbolCatalog.ConvertBody).apply(env.lookupVariable(SymbolCatalog.BodyHead).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)))))).forceAllSolutions();
      // A BodyValue that is neither a HeadFunctor nor a RestFunctor form gives the SuccessFrame
      // keyword; otherwise BodyValue is evaluated through the EvaluateMethod of ExpressionService.
      return CheckBodyEmpty(env, globals).getHead() == Globals.FALSE ? ((Flowable) (Keywords.SuccessFrame)) : MUtils.the_sexecuting(SymbolCatalog.EvaluateMethod, env.lookupVariable(SymbolCatalog.ExpressionService)).apply(env.lookupVariable(SymbolCatalog.BodyValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals);
      }
    
    /// <summary>
    /// Returns TRUE when the head of BodyValue is a HeadFunctor form or, through label 1, a
    /// RestFunctor form, and FALSE otherwise.
    /// </summary>
    public Flowable CheckBodyEmpty(Environment env, Globals globals)
    {
      Sexp exp = ((Sexp) env.lookupVariable(SymbolCatalog.BodyValue).getHead());
      Flowable solutionStream = null;
      Frame cframe = PairFrame.nil;
      if ((!(((object) (solutionStream = MatchBodyFrame(exp, cframe, env, globals))) == KStream.theEmptyStream)))
      {
        return Globals.TRUE;
        }
      else
      {
        solutionStream = PairFrame.nil;
        return Globals.FALSE;
        }
      }
    
    /// <summary>
    /// Same interleaving as InterleaveMatches, with label 1 for the deferred RestFunctor branch.
    /// </summary>
    public Flowable MatchBodyFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame joinframe = cframe;
      Flowable solutionStream = null;
      solutionStream = BodyHeadProbe(exp, cframe, env, globals);
      return solutionStream.interleave(new GenericPromise(this, 1, new object[] { exp, joinframe, env, globals }));
      }
    
    public Flowable DispatchBodyMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return DispatchBodyChecked(exp, cframe, env, globals);
      }
    
    public Flowable DispatchBodyChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RestFunctor)) != null)
      {
        return BodyTailSegment(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable BodyTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddBodyTailSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddBodyTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    public Flowable BodyHeadProbe(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.HeadFunctor)) != null)
      {
        return BodyProbeTail(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    public Flowable BodyProbeTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return AddBodyProbeSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddBodyProbeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Outer layer of the ResolveHeadValue pattern: only a PairFunctor compound goes on to
    /// ExtractFirstBodyPair.
    /// </summary>
    public Flowable BodyFrameCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PairFunctor)) != null)
      {
        return ExtractFirstBodyPair(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Needs exactly two arguments: the first is bound to BodyHead, and the second must pass
    /// ValidateBodyExpression. No arguments fails at the first check; one argument, or three or
    /// more, fails at the second.
    /// </summary>
    public Flowable ExtractFirstBodyPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp) != (Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.BodyHead, ((Flowable) (exp.car))));
        exp = exp.cdr;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      
      // exp now holds the arguments after the first, so exactly one must remain.
      if ((!(exp == Compound.nil || (exp.cdr != Compound.nil))))
      {
        return ValidateBodyExpression(exp.car, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Accepts only a SymbolFunctor compound as the second pair element.
    /// </summary>
    public Flowable ValidateBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFunctor)) != null)
      {
        return CheckSingleSymbolBody(((Compound) exp).cdr, cframe, env, globals);
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Succeeds only when the SymbolFunctor has exactly one argument that is equalp to
    /// EmptyKeyword; it adds no bindings and returns the frame unchanged.
    /// </summary>
    public Flowable CheckSingleSymbolBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!((exp) == (Compound.nil) || ((exp.cdr != Compound.nil) || (!exp.car.equalp(Keywords.EmptyKeyword))))))
      {
        return cframe;
        }
      else
      {
        return KStream.theEmptyStream;
        }
      }
    
    /// <summary>
    /// Pattern for closure 0: binds ArgumentsVariable to a segment over the whole argument list.
    /// Unlike the other patterns it has no rejecting branch, so any list, including an empty one,
    /// is accepted.
    /// </summary>
    public Flowable BuildRootFrame(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      return AddRootSegment(exp, exp, cframe, env, globals);
      }
    
    public Flowable AddRootSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgumentsVariable, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
      }
    
    /// <summary>
    /// Body of closure 0: ignores the bindings and returns FALSE.
    /// </summary>
    public Flowable ReturnFalse(Environment env, Globals globals)
    {
      return Globals.FALSE;
      }
    
    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects made in
    /// this class. label picks the method, state is the array captured when the object was made,
    /// and arg is the value passed in by flatmap; the promise labels ignore it. Labels 10 and 9
    /// continue the or test, labels 8, 4, 3, 2 and 1 resume deferred pattern alternatives, labels 6
    /// and 5 extend frames during closure 1's match, and labels 7 and 0 run the closure 1 and
    /// closure 0 bodies once per solution.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable retval = null;
      switch (label)
      {
        case 10:
        retval = ReduceCondition(((Sexp) arg), ((Environment) state[0]), ((Globals) state[1]));
        break;
        case 9:
        retval = ReduceConditionConstant(((Sexp) arg), ((Environment) state[0]), ((Globals) state[1]));
        break;
        case 8:
        retval = DispatchMatch(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
        break;
        case 7:
        // Labels 7 and 0 carry only globals in state: the frame comes from arg, is adjoined to the
        // closure's own env field, and passes through the shared InternalFunction.addjoinresult
        // field before the body runs.
        InternalFunction.addjoinresult = env.adjoin(((Frame) ((object) arg.getHead())));
        retval = ProcessSequenceBody(InternalFunction.addjoinresult, ((Globals) state[0]));
        break;
        case 6:
        // arg is a frame produced through label 5, and state[0] holds the arguments after the
        // first.
        retval = ExpandSegmentBinding(((Compound) state[0]), ((Frame) ((object) arg)), ((Environment) state[1]), ((Globals) state[2]));
        break;
        case 5:
        retval = BindSingleExpression(((Sexp) state[0]), ((Frame) ((object) arg)), ((Environment) state[1]), ((Globals) state[2]));
        break;
        case 4:
        // Label 4 chains two alternatives: the PairFunctor pattern now, and the SingleFunctor
        // pattern through a new label 3 promise that reuses the same state.
        retval = DispatchFrameExpansion(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(new GenericPromise(this, 3, new object[] { ((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]) }));
        break;
        case 3:
        retval = DispatchExpansion(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
        break;
        case 2:
        retval = DispatchProbe(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
        break;
        case 1:
        retval = DispatchBodyMatch(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
        break;
        case 0:
        InternalFunction.addjoinresult = env.adjoin(((Frame) ((object) arg.getHead())));
        retval = ReturnFalse(InternalFunction.addjoinresult, ((Globals) state[0]));
        break;
        }
      
      return retval;
      }
    
    /// <summary>
    /// Selects which of the four bodies apply runs; the constructor sets it and getcopy passes it
    /// on.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid and env, which goes to the base constructor, are used; globals is ignored, which is
    /// why getcopy can pass null.
    /// </summary>
    public LogicClosure(int cid, Environment env, Globals globals) : 
            base(env)
    {
      closureid = cid;
      }
    
    /// <summary>
    /// Runs the pattern for closureid on args, then evaluates the body in env adjoined with the
    /// head of the result. For closures 1 and 0, when exp is SymbolCatalog.EndMarker the body is
    /// instead flatmapped over every frame through labels 7 and 0, giving a stream of results. A
    /// closureid outside 0 to 3 leaves solutionStream null, so neither branch sets retval and null
    /// is returned.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable retval = null;
      Flowable solutionStream = null;
      switch (closureid)
      {
        case 3:
        solutionStream = ValidateEmptyArgs(args, env, globals);
        if ((!(((object) (solutionStream)) == KStream.theEmptyStream)))
        {
          retval = RunThenBranch(env.adjoin(((Frame) ((object) solutionStream.getHead()))), globals);
          }
        break;
        case 2:
        solutionStream = BindTwoArguments(args, env, globals);
        if ((!(((object) (solutionStream)) == KStream.theEmptyStream)))
        {
          retval = ExecuteLogicStep(env.adjoin(((Frame) ((object) solutionStream.getHead()))), globals);
          }
        break;
        case 1:
        solutionStream = ExpandCompoundArgs(args, env, globals);
        if ((!(((object) (solutionStream)) == KStream.theEmptyStream)))
        {
          // Any exp other than EndMarker takes only the first frame from the pattern's result.
          if ((exp != SymbolCatalog.EndMarker))
          {
            retval = ProcessSequenceBody(env.adjoin(((Frame) ((object) solutionStream.getHead()))), globals);
            }
          else
          {
            retval = solutionStream.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
            }
          }
        
        break;
        case 0:
        solutionStream = BuildRootFrame(args, env, globals);
        if ((!(((object) (solutionStream)) == KStream.theEmptyStream)))
        {
          if ((exp != SymbolCatalog.EndMarker))
          {
            retval = ReturnFalse(env.adjoin(((Frame) ((object) solutionStream.getHead()))), globals);
            }
          else
          {
            retval = solutionStream.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
            }
          }
        
        break;
        }
      
      // Failure handling when the pattern produced the empty stream: with EndMarker the result is
      // the empty stream, a SymbolAtom exp is returned as the value, and anything else raises
      // OutOfTheLanguageException carrying exp.
      if ((((object) (solutionStream)) == (KStream.theEmptyStream)))
      {
        if ((exp == SymbolCatalog.EndMarker))
        {
          retval = KStream.theEmptyStream;
          }
        else
        {
          if ((exp is SymbolAtom))
          {
            retval = exp;
            }
          else
          {
            throw new OutOfTheLanguageException(exp);
            }
          }
        }
      
      return retval;
      }
    
    /// <summary>
    /// Makes a closure of the same kind bound to another environment by passing the same closureid.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return 	new LogicClosure(closureid, env, null);
      }
    }
  }
