/*
 * Implements four pattern-matching macros, chosen by closureid. Each one binds the call's
 * arguments into a Frame, then evaluates a body in the closure's environment extended by that
 * frame. Every matching method returns either a Frame or KStream.theEmptyStream. Multi-step
 * patterns are chained with flatmap over GenericInternalFunction continuations, or with interleave
 * over GenericPromise retries, and call dispatches their labels with the saved state array.
 * Segment patterns try successive split points of a list, so several frames can result. The id 1
 * body is a fallback chain: each stage stores a candidate in Temp and hands over to the next stage
 * only when NullP reports Temp empty.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation2
{
  using Kablok.Runtime;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.VBUpgrade.Evaluation2;
  using kablok = Zenletia.Kablok.Runtime;
  /// <summary>
  /// The closure's behaviour comes from closureid, not from stored code. The same instance is also
  /// the target of every continuation it creates, so the labels in call must stay in step with the
  /// numbers passed at each creation site.
  /// </summary>
  [Serializable()]
  public class MacroClosure : ClosureAtom
  {
    /// <summary>
    /// Selects which binder and body apply runs, from 0 to 3. Any other value matches no case,
    /// bindingResult stays null, and apply returns null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only the id and the environment are kept, which is all getcopy needs to rebuild an
    /// equivalent closure.
    /// </summary>
    public MacroClosure(int cid, Environment env, Globals globals) : 
    base (env)
    {
      this.closureid = cid;
    }
    /// <summary>
    /// When the binder for closureid yields a frame, the body runs in env adjoined with the head
    /// frame only. For ids 3 and 0, when exp is SymbolCatalog.CallXOperator, every frame of the
    /// binding stream is expanded instead, through labels 16 and 0 of call.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable retval = default(Flowable);
      Flowable bindingResult = default(Flowable);
      switch (closureid)
      {
        case 3:
          bindingResult = ExpandSequence(args, env, globals);
          if (bindingResult != KStream.theEmptyStream)
          {
            if ((exp != SymbolCatalog.CallXOperator))
            {
              // Other solutions of the binding stream are dropped here; only the head frame is
              // expanded.
              retval = ExpandDefine(env.adjoin((Frame) (object) bindingResult.getHead()), globals);
            }
            else
            {
              // Label 16 repeats the ExpandDefine step for each frame, so a CallX use gets one
              // expansion per solution.
              retval = bindingResult.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
            }
          }
          break;
        case 2:
          bindingResult = BindSingleArgument(args, env, globals);
          if (bindingResult != KStream.theEmptyStream)
          {
            retval = ResolveBoundArgument(env.adjoin((Frame) (object) bindingResult.getHead()), globals);
          }
          break;
        case 1:
          bindingResult = BindPairArguments(args, env, globals);
          if (bindingResult != KStream.theEmptyStream)
          {
            retval = DefineExpansionVariables(env.adjoin((Frame) (object) bindingResult.getHead()), globals);
          }
          break;
        case 0:
          bindingResult = BindArgumentPair(args, env, globals);
          if (bindingResult != KStream.theEmptyStream)
          {
            if ((exp != SymbolCatalog.CallXOperator))
            {
              retval = ApplyMatchedFunctor(env.adjoin((Frame) (object) bindingResult.getHead()), globals);
            }
            else
            {
              retval = bindingResult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
            }
          }
          break;
      }
      // Reached only when the binder produced the empty stream. A non-CallX symbol is echoed back,
      // any other non-CallX exp raises OutOfTheLanguageException, and a CallX call yields nothing.
      if ((bindingResult == KStream.theEmptyStream))
      {
        if ((exp != SymbolCatalog.CallXOperator))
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
        else
        {
          retval = KStream.theEmptyStream;
        }
      }
      return retval;
    }
    /// <summary>
    /// Passes null for globals, which the constructor does not keep, so the copy differs from this
    /// closure only in its environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new MacroClosure(closureid, env, null);
    }
    [Serializable()]
    public class ExpressionMatcher : SchMatcherFunc
    {
      private Environment env = null;
      public ExpressionMatcher(Environment e) : 
      base ()
      {
        this.env = e;
      }
      /// <summary>
      /// A non-null result from wfeFunctorCheckExpression means exp is a form with the given
      /// functor; it is cast to Compound and its cdr taken as the argument list. Null means no
      /// match. The same idiom recurs in every Match method below.
      /// </summary>
      public Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
        {
          return MatchPatternList(((Compound) (object) exp).cdr, cframe, env, globals);
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// The first argument is checked as the AmpId element, then label 0 of this matcher's call
      /// checks the rest. An empty argument list fails.
      /// </summary>
      public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp != Compound.nil))
        {
          return MatchPatternElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Succeeds only on a one-element list and binds nothing, so the second AmpDot argument may
      /// be any expression.
      /// </summary>
      public Flowable MatchEmptyPattern(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
        {
          return cframe;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      public Flowable MatchPatternElement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
        {
          return MatchLiteralPattern(((Compound) (object) exp).cdr, cframe, env, globals);
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Requires exactly one argument, equalp to the first value of IdName in cframe. A frame
      /// without IdName cannot be checked here, which is why BindArgumentPair binds IdName before
      /// matching.
      /// </summary>
      public Flowable MatchLiteralPattern(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (!((exp == Compound.nil) 
              || ((exp.cdr != Compound.nil) 
              || !cframe.getBinding(SymbolCatalog.IdName).firstValue().equalp(exp.car))))
        {
          return cframe;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Only label 0 is handled; any other label returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
        Flowable retval = default(Flowable);
        switch (label)
        {
          case 0:
            retval = MatchEmptyPattern(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
            break;
        }
        return retval;
      }
      /// <summary>
      /// SchMatcherFunc entry point, which goes straight to the AmpDot check.
      /// </summary>
      public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchPatternExpression(exp, cframe, env, globals);
      }
    }
    /// <summary>
    /// Binder for id 3. The first argument is bound to FullSymbolName and kept only if StringP
    /// accepts it; label 15 then requires the rest to be one AmpArray form with one argument.
    /// Example: args (n (AmpArray t)) bind FullSymbolName to n and TypeSymbol to t when StringP of
    /// n is non-FALSE. Empty args, or a third argument, give the empty stream.
    /// </summary>
    public Flowable ExpandSequence(Compound exp, Environment env, Globals globals)
    {
      // Every binder starts from the empty PairFrame, so bindings never leak between calls.
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil))
      {
        return ExpandMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Label 15 continuation: the remainder must hold exactly one element.
    /// </summary>
    public Flowable ExpandLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        return ExpandKeywordForm(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null)
      {
        return BindSingleValue(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the AmpArray form's only argument as TypeSymbol. Zero or several arguments fail.
    /// </summary>
    public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Filters a candidate frame by a predicate. An empty predicate result rejects the frame. A
    /// single FALSE rejects it, and any other single value passes the frame through unchanged. A
    /// multi-value result goes through label 14, which yields the frame once per non-FALSE value.
    /// </summary>
    public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
    {
      Flowable retval = default(Flowable);
      if ((matchresult == KStream.theEmptyStream))
      {
        return KStream.theEmptyStream;
      }
      // The predicate reads the candidate bindings through a temporary environment adjoined with
      // the frame.
      retval = ApplyToEmptyList(env.adjoin((Frame) (object) matchresult), globals);
      if ((retval == KStream.theEmptyStream))
      {
        retval = KStream.theEmptyStream;
      }
      else if (retval.isSingletonStream())
      {
        if ((retval != Globals.FALSE))
        {
          retval = matchresult;
        }
        else
        {
          retval = KStream.theEmptyStream;
        }
      }
      else
      {
        retval = retval.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
      }
      return retval;
    }
    /// <summary>
    /// Calls the procedure bound to StringP on the FullSymbolName value visible in the
    /// frame-extended environment.
    /// </summary>
    public Flowable ApplyToEmptyList(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// Has no failing branch: any expression is accepted as FullSymbolName.
    /// </summary>
    public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.FullSymbolName, exp));
      return cframe;
    }
    /// <summary>
    /// Body for id 3. ArraySizes is defined from GetArraySizes applied to FullSymbolName and forced
    /// with forceAllSolutions, so the lookup on the next line reads a computed value. The result is
    /// whatever the AmpArray procedure returns for TypeSymbol followed by ArraySizes.
    /// </summary>
    public Flowable ExpandDefine(Environment env, Globals globals)
    {
      ((Sexp) env.defineVariable(SymbolCatalog.ArraySizes, env.lookupVariable(SymbolCatalog.GetArraySizes).apply(env.lookupVariable(SymbolCatalog.FullSymbolName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArraySizes).crossAppend(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binder for id 2: needs exactly two arguments, skips the first and binds the second as AType.
    /// Example: args (a b) bind AType to b; (a) or (a b c) give the empty stream, and apply then
    /// echoes or rejects exp.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ((exp.Length() == 2))
      {
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.AType, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for id 2: the expansion is just the value bound to AType.
    /// </summary>
    public Flowable ResolveBoundArgument(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.AType);
    }
    /// <summary>
    /// Binder for id 1: exactly two arguments, bound in order as IdName and IgnoreLocalScopeP.
    /// </summary>
    public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IgnoreLocalScopeP, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for id 1. It defines Temp and Temp2 as empty lists. It then defines Bib and Lib as the
    /// results of CallLibraryP and ClassModuleDotExpressionP on IdName and on ContextTool's
    /// GetCurrentContextExpression result. Each definition is forced before the next statement, so
    /// the later stages, which read Bib, Lib and Temp, see settled values.
    /// </summary>
    public Flowable DefineExpansionVariables(Environment env, Globals globals)
    {
      ((Sexp) env.defineVariable(SymbolCatalog.Temp, Compound.nil)).forceAllSolutions();
      ((Sexp) env.defineVariable(SymbolCatalog.Temp2, Compound.nil)).forceAllSolutions();
      ((Sexp) env.defineVariable(SymbolCatalog.Bib, env.lookupVariable(SymbolCatalog.CallLibraryP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetCurrentContextExpression, env.lookupVariable(SymbolCatalog.ContextTool)).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SymbolCatalog.Lib, env.lookupVariable(SymbolCatalog.ClassModuleDotExpressionP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetCurrentContextExpression, env.lookupVariable(SymbolCatalog.ContextTool)).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      return ExpandLetBindings(env, globals);
    }
    /// <summary>
    /// First stage of the fallback chain. condition holds only when IgnoreLocalScopeP is FALSE and
    /// either Bib is FALSE or ExpandConsequent yields non-FALSE, evaluated through labels 11 and
    /// 10. When it holds, Temp gets the local-scope lookup of ExpandMatchedArguments; otherwise
    /// Temp is the empty list.
    /// </summary>
    public Flowable ExpandLetBindings(Environment env, Globals globals)
    {
      // Each stage works in a fresh child Environment of the one it receives.
      env = new Environment(env);
      Flowable useLocalScope = (env.lookupVariable(SymbolCatalog.IgnoreLocalScopeP).getHead() != Globals.FALSE 
          ? (Flowable) Globals.FALSE : Globals.TRUE);
      Flowable condition = default(Flowable);
      // Only the head of each truth value is inspected, so extra solutions of these streams do not
      // change the branch taken.
      if ((useLocalScope.getHead() != Globals.FALSE))
      {
        Flowable notLibrary = (env.lookupVariable(SymbolCatalog.Bib).getHead() != Globals.FALSE 
            ? (Flowable) Globals.FALSE : Globals.TRUE);
        condition = notLibrary.flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
      }
      else
      {
        condition = Globals.FALSE;
      }
      env.setVariable(SymbolCatalog.Temp, (condition.getHead() == Globals.FALSE 
          ? (Flowable) Compound.nil 
          : ExpandMatchedArguments(env, globals))).forceAllSolutions();
      // NullP returning FALSE means Temp is non-empty, which ends the chain with Temp; an empty
      // Temp moves on to ExpandCondClauses.
      return (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
          ? (Flowable) env.lookupVariable(SymbolCatalog.Temp) 
          : ExpandCondClauses(env, globals));
    }
    /// <summary>
    /// Second stage. If Bib is FALSE, and it is not the case that IsMigratingAForm and IsDesignMode
    /// are set with CurrentModuleName equal to IdName, Temp becomes the GetFieldInfoFromClass
    /// result for IdName. The lookup uses CurrentClassDefinition, or ModuleTmpTable while
    /// LoadingUserSkeletons is non-FALSE. Otherwise Temp is empty and ExpandAndClauses runs.
    /// </summary>
    public Flowable ExpandCondClauses(Environment env, Globals globals)
    {
      env = new Environment(env);
      Flowable notLibrary = (env.lookupVariable(SymbolCatalog.Bib).getHead() != Globals.FALSE 
          ? (Flowable) Globals.FALSE : Globals.TRUE);
      Flowable result = default(Flowable);
      if ((notLibrary.getHead() != Globals.FALSE))
      {
        Flowable isDesignedModule = default(Flowable);
        if ((env.lookupVariable(SymbolCatalog.IsMigratingAForm).getHead() != Globals.FALSE))
        {
          // isDesignedModule is non-FALSE only when all three checks pass; a FALSE at any step
          // short-circuits the rest.
          isDesignedModule = (env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Globals.FALSE 
              ? (Flowable) Globals.FALSE 
              : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals));
        }
        else
        {
          isDesignedModule = Globals.FALSE;
        }
        if ((isDesignedModule.getHead() == Globals.FALSE))
        {
          if ((env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() == Globals.FALSE))
          {
            result = env.lookupVariable(SymbolCatalog.GetFieldInfoFromClass).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentClassDefinition).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)))), null, globals);
          }
          else
          {
            result = env.lookupVariable(SymbolCatalog.GetFieldInfoFromClass).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.ModuleTmpTable).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)))), null, globals);
          }
        }
        else
        {
          result = Compound.nil;
        }
      }
      else
      {
        result = Compound.nil;
      }
      env.setVariable(SymbolCatalog.Temp, result).forceAllSolutions();
      return (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
          ? (Flowable) env.lookupVariable(SymbolCatalog.Temp) 
          : ExpandAndClauses(env, globals));
    }
    /// <summary>
    /// Third stage. When IsModuleP of GlobalSymbolTable accepts IdName, Temp becomes the Bag of
    /// ToModule(), AmpType of IdName and FALSE. Otherwise Temp is empty and ExpandOrClauses runs.
    /// </summary>
    public Flowable ExpandAndClauses(Environment env, Globals globals)
    {
      env = new Environment(env);
      env.setVariable(SymbolCatalog.Temp, (MUtils.the_sexecuting(SymbolCatalog.IsModuleP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
          ? (Flowable) Compound.nil 
          : env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ToModule).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
      return (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
          ? (Flowable) env.lookupVariable(SymbolCatalog.Temp) 
          : ExpandOrClauses(env, globals));
    }
    /// <summary>
    /// Final stage. libraryCheck is Bib, or Lib when Bib is FALSE, through labels 13 and 12. Only
    /// when both are FALSE is GetGloballyAccessibleIdInfo tried in UserGlobals. If that yields
    /// nothing, or a library was detected, the result is GetMultPairIdInfo for IdName in
    /// LibraryGlobals, with no further fallback.
    /// </summary>
    public Flowable ExpandOrClauses(Environment env, Globals globals)
    {
      env = new Environment(env);
      Flowable libraryCheck = env.lookupVariable(SymbolCatalog.Bib).flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
      env.setVariable(SymbolCatalog.Temp, (libraryCheck.getHead() == Globals.FALSE 
          ? env.lookupVariable(SymbolCatalog.GetGloballyAccessibleIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(Compound.nil)), null, globals) 
          : (Flowable) Compound.nil)).forceAllSolutions();
      return (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
          ? (Flowable) env.lookupVariable(SymbolCatalog.Temp) 
          : env.lookupVariable(SymbolCatalog.GetMultPairIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil)), null, globals));
    }
    /// <summary>
    /// Label 13, the first operand of the or between Bib and Lib. A symbolic value cannot be
    /// decided during expansion and raises UnknownErrorException. FALSE moves on to Lib, and any
    /// other value is the or's result.
    /// </summary>
    public Flowable SelectConditional(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg == Globals.FALSE))
      {
        return env.lookupVariable(SymbolCatalog.Lib).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Label 12, the last operand of that or: any constant is returned as is, FALSE included, and
    /// only symbolic values are rejected.
    /// </summary>
    public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg == Globals.FALSE))
      {
        return Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Label 11 in ExpandLetBindings: a non-FALSE notLibrary value is the result. FALSE defers to
    /// ExpandConsequent, whose value is checked by label 10.
    /// </summary>
    public Flowable SelectWhenBranch(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg == Globals.FALSE))
      {
        return ExpandConsequent(env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Inspects ContextTool's current context. If it is a Bag form whose first element is an
    /// AmpEquals form with a left side equal to AmpId of IdName, the result is FALSE unless
    /// CurrentExpression satisfies SegmentP, and otherwise EmptySegmentP of CurrentExpression. Any
    /// other context reaches BindConsequentFrame, giving FALSE.
    /// </summary>
    public Flowable ExpandConsequent(Environment env, Globals globals)
    {
      Sexp value = MUtils.the_sexecuting(SymbolCatalog.GetCurrentContext, env.lookupVariable(SymbolCatalog.ContextTool)).apply(Compound.nil, null, globals).getHead();
      Flowable bindingResult = default(Flowable);
      Frame cframe = PairFrame.nil;
      if ((bindingResult = MatchOptionalKeyword(value, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) (object) bindingResult.getHead());
        return (env.lookupVariable(SymbolCatalog.SegmentP).apply(env.lookupVariable(SymbolCatalog.CurrentExpression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE 
            ? (Flowable) Globals.FALSE 
            : env.lookupVariable(SymbolCatalog.EmptySegmentP).apply(env.lookupVariable(SymbolCatalog.CurrentExpression).crossCons(Compound.nil), null, globals));
      }
      else if ((bindingResult = BindConsequentFrame(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        return Globals.FALSE;
      }
      else
      {
        throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseBangAtom);
      }
    }
    /// <summary>
    /// Catch-all pattern: binds the whole expression as Else and has no failing branch.
    /// </summary>
    public Flowable BindConsequentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Else, expr));
      return cframe;
    }
    /// <summary>
    /// Matches (Bag first . rest). first goes through MatchSegmentKeyword, and rest is bound whole
    /// as segment F through label 9.
    /// </summary>
    public Flowable MatchOptionalKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
      {
        return ExpandCollection(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandCollection(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return MatchSegmentKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// F spans the whole remaining list up to Compound.nil, so this step succeeds even on an empty
    /// list.
    /// </summary>
    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.F, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Matches (AmpEquals left . rest): left must pass FilterMatchResult as LeftSideOnly, and rest
    /// is bound as segment RightRest through label 8.
    /// </summary>
    public Flowable MatchSegmentKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEquals)) != null)
      {
        return ExpandSegmentList(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return ApplyMatchResult(BindExpressionFrame(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindSegmentCompoundFrame(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// RightRest always covers every remaining element, so no split search takes place here.
    /// </summary>
    public Flowable BindSegmentCompoundFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.RightRest, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Same filter shape as ExpandMatchResult, using FilterMatchResult as the predicate and label 7
    /// for multi-value results.
    /// </summary>
    public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
    {
      Flowable retval = default(Flowable);
      if ((matchresult == KStream.theEmptyStream))
      {
        return KStream.theEmptyStream;
      }
      retval = FilterMatchResult(env.adjoin((Frame) (object) matchresult), globals);
      if ((retval == KStream.theEmptyStream))
      {
        retval = KStream.theEmptyStream;
      }
      else if (retval.isSingletonStream())
      {
        if ((retval != Globals.FALSE))
        {
          retval = matchresult;
        }
        else
        {
          retval = KStream.theEmptyStream;
        }
      }
      else
      {
        retval = retval.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
      }
      return retval;
    }
    /// <summary>
    /// Uses the EqualP procedure to compare LeftSideOnly with the value AmpId returns for IdName.
    /// </summary>
    public Flowable FilterMatchResult(Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }
    public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, exp));
      return cframe;
    }
    public Flowable ReduceWhenBranch(Sexp arg, Environment env, Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg == Globals.FALSE))
      {
        return Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }
    /// <summary>
    /// Searches LocalScope for IdName by matching Epair of LocalScope and IdName against (Epair
    /// segment name), where the segment holds an (Epair VarName Definition) element and name must
    /// equal VarName. Example: with segment elements (Epair a d1) (Epair b d2) and IdName b,
    /// VarName is b and Definition is d2. No match gives the empty list.
    /// </summary>
    public Flowable ExpandMatchedArguments(Environment env, Globals globals)
    {
      Sexp value = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.LocalScope).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals).getHead();
      Flowable bindingResult = default(Flowable);
      Frame cframe = PairFrame.nil;
      if ((bindingResult = MatchTestKeyword(value, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) (object) bindingResult.getHead());
        // On a match, the result is the empty list when TestMatchSuccess holds and CurrentSubName
        // equals VarName; otherwise it is the Bag of ToLocal(), Definition and FALSE.
        return ((TestMatchSuccess(env, globals).getHead() == Globals.FALSE 
            ? (Flowable) Globals.FALSE 
            : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE 
            ? env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ToLocal).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Definition).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals) 
            : (Flowable) Compound.nil);
      }
      else
      {
        return Compound.nil;
      }
    }
    /// <summary>
    /// TRUE when the current context is a two-element Bag whose first element is an AmpEquals form
    /// ending in an AmpCall of an AmpId form. Frames built here are discarded, so the caller's
    /// VarName keeps its local-scope value.
    /// </summary>
    public Flowable TestMatchSuccess(Environment env, Globals globals)
    {
      Sexp value = MUtils.the_sexecuting(SymbolCatalog.GetCurrentContext, env.lookupVariable(SymbolCatalog.ContextTool)).apply(Compound.nil, null, globals).getHead();
      Flowable bindingResult = default(Flowable);
      Frame cframe = PairFrame.nil;
      if ((bindingResult = MatchKeywordExpression(value, cframe, env, globals)) != KStream.theEmptyStream)
      {
        return Globals.TRUE;
      }
      else
      {
        return Globals.FALSE;
      }
    }
    public Flowable MatchKeywordExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
      {
        return ExpandKeywordList(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The Bag's first element is checked by MatchFunctorKeyword, and label 6 then requires exactly
    /// one more element, bound as Flag.
    /// </summary>
    public Flowable ExpandKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return MatchFunctorKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable BindSingleMatchArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Flag, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchFunctorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEquals)) != null)
      {
        return ExpandFunctorArguments(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return ExpandSegmentLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Split search. S1 is bound to a SegmentAtom running from iseg up to exp, and the remainder
    /// from exp is tried. On the first split that matches, the result is interleaved with a label 5
    /// promise that resumes from exp.cdr on the frame saved before S1. A failing split advances exp
    /// and updates the record's end with setEnd. Example: for (p q r) the remainders tried are (p q
    /// r), (q r), (r), ().
    /// </summary>
    public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame harvestedFrame = cframe;
      Flowable bindingResult = default(Flowable);
      SegmentAtom record = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, record));
      while ((exp != Compound.nil))
      {
        // ExpandFirstElement accepts only a one-element remainder, so only the split before the
        // last element can succeed.
        if ((bindingResult = ExpandFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return bindingResult.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, harvestedFrame, env, globals }));
        }
        else
        {
          exp = exp.cdr;
          record.setEnd(exp);
        }
      }
      // After the loop exp is nil, and ExpandFirstElement rejects the empty remainder.
      return ExpandFirstElement(exp, cframe, env, globals);
    }
    public Flowable ExpandFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        return MatchPairKeyword(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches (AmpCall (AmpId v) . rest): v is bound as VarName, and rest is bound as segment S2
    /// through label 4.
    /// </summary>
    public Flowable MatchPairKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
      {
        return ExpandPairList(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandPairList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return MatchHeadKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindHeadSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable MatchHeadKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
      {
        return BindSecondArgument(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The AmpId form must have exactly one argument.
    /// </summary>
    public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches (Epair seg . rest): seg goes through MatchSegmentValue, and rest is checked by
    /// MatchEmptyArguments through label 3.
    /// </summary>
    public Flowable MatchTestKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return ExpandTestArguments(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandTestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return MatchSegmentValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining argument, equalp to the VarName just bound, which ties the
    /// searched name to the entry found.
    /// </summary>
    public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((exp == Compound.nil) 
              || ((exp.cdr != Compound.nil) || !cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument must itself be a SegmentAtom; its element list is then searched by
    /// ExpandSegmentTail.
    /// </summary>
    public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp is SegmentAtom))
      {
        return ExpandSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return ExpandSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same split search as ExpandSegmentLoop, resumed through label 2. ExpandTailElement accepts
    /// any non-empty remainder, so every element position is a candidate and several frames may
    /// result.
    /// </summary>
    public Flowable ExpandSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame harvestedFrame = cframe;
      Flowable bindingResult = default(Flowable);
      SegmentAtom record = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, record));
      while ((exp != Compound.nil))
      {
        if ((bindingResult = ExpandTailElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return bindingResult.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, harvestedFrame, env, globals }));
        }
        else
        {
          exp = exp.cdr;
          record.setEnd(exp);
        }
      }
      return ExpandTailElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// The element at the split must be an Epair form of two arguments; the elements after it are
    /// bound as S2 through label 1.
    /// </summary>
    public Flowable ExpandTailElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil))
      {
        return MatchTailKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindTailSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable MatchTailKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return BindTwoArguments(((Compound) (object) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Exactly two arguments, bound as VarName and Definition; any other count fails.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Definition, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binder for id 0. The first argument is bound to IdName, and exactly one more must follow.
    /// That argument is matched by MatchSchArgs with one ExpressionMatcher, starting from the frame
    /// holding IdName, and then flatmapped through SchMatcherInternalFunction under
    /// SymbolCatalog.Sch. Example: args (x e) bind IdName to x and then match e; args (), (x) or (x
    /// e f) fail.
    /// </summary>
    public Flowable BindArgumentPair(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        return new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new ExpressionMatcher(env), null), exp.car, env));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for id 0: returns the IsUserClassP result of GlobalSymbolTable for IdName.
    /// </summary>
    public Flowable ApplyMatchedFunctor(Environment env, Globals globals)
    {
      return MUtils.the_sexecuting(SymbolCatalog.IsUserClassP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// Continuation dispatcher. Each label matches the number given where its
    /// GenericInternalFunction or GenericPromise is built, and state is unpacked in the order it
    /// was packed there. Except for labels 5 and 2, arg is the value delivered by the preceding
    /// stream, usually a Frame.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable retval = default(Flowable);
      switch (label)
      {
        case 16:
          // Labels 16 and 0 adjoin the head of arg to this closure's own env field, not to an
          // environment taken from state. They pass it through the static
          // InternalFunction.addjoinresult.
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          retval = ExpandDefine(InternalFunction.addjoinresult, ((Globals) state[0]));
          break;
        case 15:
          retval = ExpandLastElement(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 14:
          // Labels 14 and 7 are the multi-value filters of ExpandMatchResult and ApplyMatchResult.
          // state[0] is the candidate frame, kept for each non-FALSE predicate value.
          if ((arg != Globals.FALSE))
          {
            retval = ((Flowable) state[0]);
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 13:
          retval = SelectConditional(arg, ((Environment) state[0]), ((Globals) state[1]));
          break;
        case 12:
          retval = ReduceFalseBranch(arg, ((Environment) state[0]), ((Globals) state[1]));
          break;
        case 11:
          retval = SelectWhenBranch(arg, ((Environment) state[0]), ((Globals) state[1]));
          break;
        case 10:
          retval = ReduceWhenBranch(arg, ((Environment) state[0]), ((Globals) state[1]));
          break;
        case 9:
          retval = ExpandSegmentBody(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 8:
          retval = ExpandSegmentCompound(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 7:
          if ((arg != Globals.FALSE))
          {
            retval = ((Flowable) state[0]);
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 6:
          retval = BindSingleMatchArgument(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 5:
          // Labels 5 and 2 are the segment-search promises: they ignore arg and restart one
          // position further on, from the frame saved before S1 was bound.
          retval = ExpandSegmentLoop(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
          break;
        case 4:
          retval = ExpandHeadSegment(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 3:
          retval = MatchEmptyArguments(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 2:
          retval = ExpandSegmentTail(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
          break;
        case 1:
          retval = ExpandTailSegment(((Compound) state[0]), ((Frame) (object) arg), ((Environment) state[1]), ((Globals) state[2]));
          break;
        case 0:
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          retval = ApplyMatchedFunctor(InternalFunction.addjoinresult, ((Globals) state[0]));
          break;
      }
      return retval;
    }
  }
}
