/*
 * Rewrites one grid property expression as a closure. apply binds the incoming argument to
 * ExpressionSymbol, and EvaluateBranches then tries two shapes in turn. A two-argument Dot form
 * becomes an equals call that compares the dotted property, named by PropertyNameAtom, with the
 * enabled value. An AndAssign form whose first argument is a two-argument Dot and which has
 * exactly one more argument becomes an assignment to that property, with the value picked by
 * EvaluateTestClause. Matchers build frames of X, Y and Z bindings that are adjoined to the
 * environment before any lookup, and the argument lists wrapping the mapping atoms are cached in
 * UpgradeMappings on first use; any other shape yields Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
  [System.Serializable()]
  public class SSDataWidgets_B_SSDBGrid_AllowAddNew : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// The captured environment goes to ClosureAtom, and apply later matches its arguments against
    /// it through the inherited env field.
    /// </summary>
    public SSDataWidgets_B_SSDBGrid_AllowAddNew(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;
      // mmpat binds the argument list to ExpressionSymbol in an environment built from the
      // captured env, and EvaluateBranches reads the expression back from it.
      newEnvironment = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
      return EvaluateBranches(newEnvironment, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // getHead takes the first element of the bound value, which is the expression being
      // rewritten, for example Dot(grid, prop) or AndAssign(Dot(grid, prop), TRUE).
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Each matcher returns either a frame holding its bindings or the shared theEmptyStream on
      // failure, so failure is tested by reference. Every match starts from an empty PairFrame.
      bool failed = (match = MatchHeadExpression(expression, emptyFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!failed)
      {
        // The matched frame must be adjoined before the lookups below, or XSymbol would not
        // resolve to the matched target.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsFunction = env.lookupVariable(SymbolCatalog.EqualsKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(SymbolCatalog.DotKeyword);
        // ToResult is applied to the one-element list holding X, so the matched object passes
        // through ToResult before the member access is built.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound propertyArguments;
        // The one-element argument list around PropertyNameAtom is built once and stored in
        // UpgradeMappings, and later calls reuse the same list, here and in EvaluateConsequent.
        // The member name comes from this atom, not from the matched Y.
        if (UpgradeMappings.PropertyNameArguments == null)
        {
          propertyArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.PropertyNameAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          UpgradeMappings.PropertyNameArguments = propertyArguments;
        }
        else propertyArguments = UpgradeMappings.PropertyNameArguments;
        // Builds dot(target, id(property name)). crossCons prepends onto Compound.nil, so the
        // arguments arrive in the order target, name.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable propertyAccess = dotFunction.apply(target.crossCons(idFunction.apply(propertyArguments, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueIdFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueArguments;
        if (UpgradeMappings.EnabledValueArguments == null)
        {
          valueArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.EnabledValueAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          UpgradeMappings.EnabledValueArguments = valueArguments;
        }
        else valueArguments = UpgradeMappings.EnabledValueArguments;
        // The read becomes equals(property access, id(enabled value)). For example, Dot(g, p)
        // turns into a test of g's mapped property against EnabledValueAtom.
        return equalsFunction.apply(propertyAccess.crossCons(valueIdFunction.apply(valueArguments, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
      }
      else
      {
        // This is tried only when the Dot form failed. MatchFunctorArguments accepts
        // AndAssign(Dot(X, Y), Z) and binds X, Y and Z in one frame.
        failed = (match = MatchFunctorArguments(expression, emptyFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!failed)
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
          return EvaluateConsequent(env, globals);
        }
        else
        {
          match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // Neither shape matched, so the closure produces the empty list instead of raising.
          return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
      }
    }
    /// <summary>
    /// Builds assign(dot(ToResult(X), id(property name)), Value) for the AndAssign form.
    /// ValueSymbol is first defined in env as the result of EvaluateTestClause. The value returned
    /// by defineVariable is forced to all its solutions before the assignment is built, so the
    /// mapped value is fully evaluated when it is looked up at the end.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConsequent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ValueSymbol, EvaluateTestClause(env, globals))).forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignFunction = env.lookupVariable(SymbolCatalog.AssignKeyword);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(SymbolCatalog.DotKeyword);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound propertyArguments;
      if (UpgradeMappings.PropertyNameArguments == null)
      {
        propertyArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.PropertyNameAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        UpgradeMappings.PropertyNameArguments = propertyArguments;
      }
      else propertyArguments = UpgradeMappings.PropertyNameArguments;
      // This is the same member access as in EvaluateBranches, but wrapped as the first argument
      // of assign, with the value looked up from ValueSymbol as the second.
      return assignFunction.apply(dotFunction.apply(target.crossCons(idFunction.apply(propertyArguments, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Chooses the assigned value from the bound Z. Tests run in the order TRUE, FALSE, then a
    /// catch-all, each against an empty frame. For example, Z = TRUE yields id(EnabledValueAtom), Z
    /// = FALSE yields id(DisabledValueAtom), and Z = someVar yields ToResult(someVar).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTestClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
      // equalp compares structurally with Globals.TRUE, so only an expression equal to the TRUE
      // literal takes this branch.
      bool failed = (match = RequireTrue(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!failed)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArguments;
        // Shares the cached enabled-value list with EvaluateBranches, so whichever method runs
        // first creates it.
        if (UpgradeMappings.EnabledValueArguments == null)
        {
          enabledArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.EnabledValueAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          UpgradeMappings.EnabledValueArguments = enabledArguments;
        }
        else enabledArguments = UpgradeMappings.EnabledValueArguments;
        return idFunction.apply(enabledArguments, null, globals);
      }
      else
      {
        failed = (match = RequireFalse(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!failed)
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound disabledArguments;
          // The disabled-value list is cached the same way, in its own UpgradeMappings field.
          if (UpgradeMappings.DisabledValueArguments == null)
          {
            disabledArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.DisabledValueAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            UpgradeMappings.DisabledValueArguments = disabledArguments;
          }
          else disabledArguments = UpgradeMappings.DisabledValueArguments;
          return idFunction.apply(disabledArguments, null, globals);
        }
        else
        {
          // BindValue accepts any expression and binds it to OtherSymbol. The result itself is
          // taken from ZSymbol, which the adjoined environment still resolves.
          failed = (match = BindValue(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          if (!failed)
          {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
            return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeMappings.OutOfLanguageError);
          }
        }
      }
    }
    /// <summary>
    /// Catch-all pattern that adds an OtherSymbol binding for expr and returns the extended frame
    /// without any test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
      return cframe;
    }
    /// <summary>
    /// Succeeds with the unchanged frame only when expr is equalp to Globals.FALSE. Otherwise it
    /// returns theEmptyStream to signal no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Mirror of RequireFalse for Globals.TRUE. Its frame comes back unchanged because a literal
    /// test binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
        return cframe;
    }
    /// <summary>
    /// Matches AndAssign(...). wfeFunctorCheckExpression gives back a non-null compound when the
    /// functor is AndAssignModifier, and the argument list after the functor goes to BindArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AndAssignModifier)) != null)
      {
        return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the argument list as a first argument followed by the remainder. The first argument
    /// must pass MatchFunctorHead, and each frame it yields is passed through flatmap to call with
    /// label 0, which runs BindSingleArgument on the remaining arguments. An empty list fails at
    /// once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable headFrames = MatchFunctorHead(exp.car, cframe, env, globals);
        // The state array order (rest, env, globals) must match the indices that call reads for
        // label 0.
        return headFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
        exp.cdr,
        env,
        globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining argument and binds it to ZSymbol in the frame from the head
    /// match. For example, AndAssign(Dot(g, p), TRUE) leaves (TRUE) and binds Z = TRUE, while zero
    /// arguments or two or more fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Applies the same Dot test as MatchHeadExpression, here on the first AndAssign argument. On
    /// success, X and Y are added to the frame passed in.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotModifier)) != null)
      {
        return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Exactly two arguments are required. Dot(g, p) binds X = g and Y = p, while Dot(g) or
      // Dot(g, p, q) returns theEmptyStream.
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotModifier)) != null)
      {
        return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X and Y exactly as BindTwoArguments does, but for the standalone Dot form reached from
    /// EvaluateBranches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Continuation entry for flatmap. Label 0 unpacks the state saved in BindArguments and treats
    /// the incoming arg as the frame from the head match; any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 0:
          result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
      }
      return result;
    }
  }
}
