/*
 * Rewrites a single argument expression by matching it against two forms and building a
 * replacement expression from closures looked up in the environment. apply picks one of four rule
 * families by closureid, binds the argument under Expression in a fresh frame, and runs that
 * family's rule. The rule first tries a DotRef form with exactly two parts, bound to X and Y. If
 * that fails, it tries an AssignRef form whose first argument is such a DotRef and whose single
 * remaining argument is bound to Z. The assignment path continues through flatmap with a labelled
 * GenericInternalFunction that comes back into call, which dispatches on the same numbering as
 * closureid. Matchers signal failure with the shared theEmptyStream, rules with Compound.nil, and
 * the built expressions reuse one-element argument lists that DataEnvironmentAtoms caches on first
 * use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
  /// <summary>
  /// A closure atom whose behaviour is fixed when it is built by closureid. apply routes to one of
  /// four rule families, and call serves as the continuation for their assignment matchers. Every
  /// family follows the same pipeline of Bind, Rule, Apply and Match methods and differs in the
  /// expression it builds.
  /// </summary>
  [System.Serializable()]
  public class PatternTerm : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Binds the closure's argument list for the recordsets rule. It accepts exactly one argument
    /// and puts it in a fresh frame under Expression. For args (e) the result is the frame
    /// {Expression = e}; for () or (a b) it is theEmptyStream, which apply treats as a failed
    /// binding and handles with its fallback.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRecordsetsArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      // Exactly one argument means the list is not nil and its tail is nil; the nil test is made
      // first, before the tail is read.
      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // Starting from the empty PairFrame, addBinding returns the extended frame, which is
          // reassigned and returned as the Flowable; apply takes its head and casts it back to
          // Frame before adjoining it.
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, exp.car));
          return cframe;
        }
      // theEmptyStream is the shared no-match value that every binder and matcher in this class
      // returns, and every caller here compares results against it with != rather than testing for
      // emptiness another way.
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Entry point for the recordsets rule, reached from apply once the Expression frame has been
    /// adjoined; it delegates to ApplyRecordsetsRule with the same environment and globals.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable RecordsetsRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      return ApplyRecordsetsRule(env, globals);
    }

    // Methods

    public Kablok.Runtime.evaluator.streams.Flowable ApplyRecordsetsRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // Reads back the single argument that BindRecordsetsArgs bound under Expression. It tries
      // the dot-reference form first and the assignment form second, and builds the replacement
      // from the first one that matches. The matched frame is adjoined to env so that X and Z
      // resolve to the matched parts, while the marker symbols are still looked up through env.
      Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();

      Kablok.Runtime.evaluator.streams.Flowable cframe = null;
      // frm is the empty starting frame handed to both matchers, so each match builds its bindings
      // from nothing and the assignment match never sees bindings left by the failed dot-reference
      // attempt.
      Kablok.Runtime.evaluator.environments.Frame frm = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      // The assignment sits inside the condition so cframe keeps the matched frame for the branch
      // body; the else-if reuses the same variable for the second attempt.
      if((cframe = MatchRecordsetsDotRef(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          // Adjoining the matched frame makes X and Y visible to the lookups on the next line.
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds DotMarker applied to two arguments: ArrowRes applied to X, and IdMarker applied
          // to the one-element list holding RecordsetsKey. For an input DotRef with parts (a b), X
          // is a and the result is DotMarker(ArrowRes(a), IdMarker(RecordsetsKey)).
          // ReservedCompound09 is created on first use by the ?? assignment and reused afterwards.
          return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound09 ?? (DataEnvironmentAtoms.ReservedCompound09 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RecordsetsKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else if((cframe = MatchRecordsetsAssign(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          // Here the adjoined frame holds X and Y from the DotRef target and Z from the assigned
          // value.
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds AssignMarker applied to the same member expression as the dot-reference branch
          // and to ArrowRes applied to Z. For the input AssignRef(DotRef(a, b), v) the result is
          // AssignMarker(DotMarker(ArrowRes(a), IdMarker(RecordsetsKey)), ArrowRes(v)). The cached
          // ReservedCompound09 is shared with the branch above.
          return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound09 ?? (DataEnvironmentAtoms.ReservedCompound09 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RecordsetsKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else
        {
          // Neither form matched, so the rule yields Compound.nil rather than theEmptyStream;
          // apply's fallback only looks at the binding result, so it does not run in this case.
          return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }

    /// <summary>
    /// Accepts an expression whose functor is AssignRef and passes its argument list on; a null
    /// result from the functor check is treated as no match. The cast to Compound assumes the
    /// checked expression is a compound whenever the check returns non-null.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetsAssign(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
        return MatchRecordsetsAssignArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Splits the assignment arguments into a target and a value. The first argument must be a
    /// two-part DotRef, and the rest of the list goes to BindRecordsetsAssignValue through flatmap.
    /// The GenericInternalFunction carries label 3 and the state {remaining args, env, globals};
    /// call uses that label to reach BindRecordsetsAssignValue, passing the target's frame as arg.
    /// For args (DotRef(a, b), v) the final frame holds X = a, Y = b and Z = v.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetsAssignArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // if arguments
      if(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // the arguments don't match this compound pattern
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {
          // valid compound
          return MatchRecordsetsAssignTarget(exp.car, cframe, env, globals).flatmap((new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})));
        }
    }

    /// <summary>
    /// Continuation of the recordsets assignment match. The remaining arguments must be exactly one
    /// value, which is bound to Z in the frame produced by the target match. For remaining args (v)
    /// the frame gains Z = v; for () or (v w) the result is theEmptyStream, so an assignment with a
    /// missing or extra value does not match.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRecordsetsAssignValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetsAssignTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // Requires the assignment target to be a DotRef form and binds its parts; any other target
      // gives theEmptyStream, and the value is then never examined.
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRecordsetsAssignTargetParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Kablok.Runtime.evaluator.streams.Flowable BindRecordsetsAssignTargetParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // A two-part list binds X to the first element and Y to the second, so (a b) gives X = a and
      // Y = b. Lists of length 1, or of length 3 or more, give theEmptyStream.
      if(exp.Length() == 2)
        {
          // Each addBinding result is reassigned, so the Y binding is added to the frame that
          // already holds X, and that combined frame is returned.
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches the dot-reference form on its own rather than as an assignment target. It makes the
    /// same functor check as MatchRecordsetsAssignTarget and binds through
    /// BindRecordsetsDotRefParts.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetsDotRef(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRecordsetsDotRefParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public Kablok.Runtime.evaluator.streams.Flowable BindRecordsetsDotRefParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // Same two-part rule as the assignment target: exactly two elements, bound to X and Y in
      // order, else theEmptyStream.
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Prompt counterpart of BindRecordsetsArgs: one argument is bound under Expression, and any
    /// other argument count gives theEmptyStream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindPromptArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Prompt entry point, reached from apply when closureid is 2.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable PromptRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      return ApplyPromptRule(env, globals);
    }

    /// <summary>
    /// Same two-step match as ApplyRecordsetsRule. The built expressions start from the value bound
    /// to DeCurrentConnectionName in env and reach the prompt member through PropertiesKey.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable ApplyPromptRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();

      Kablok.Runtime.evaluator.streams.Flowable cframe = null;
      Kablok.Runtime.evaluator.environments.Frame frm = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      // The dot-reference match comes first here, as in every Apply rule in this class.
      if((cframe = MatchPromptDotRef(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds CallMarker applied to two arguments: a member access and IdMarker(PromptKey).
          // The member access is DotMarker(IdMarker(c), IdMarker(PropertiesKey)), where c is the
          // value bound to DeCurrentConnectionName. ReservedCompound12 and ReservedCompound11 are
          // created on first use and reused afterwards.
          return env.lookupVariable(LispSymbols.CallMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound12 ?? (DataEnvironmentAtoms.ReservedCompound12 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.PropertiesKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound11 ?? (DataEnvironmentAtoms.ReservedCompound11 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.PromptKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else if((cframe = MatchPromptAssign(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds AssignMarker with two arguments. The target is DotMarker(FuncallMarker(P,
          // PromptKey), IdMarker(ValueKey)), where P is the same DotMarker(IdMarker(c),
          // IdMarker(PropertiesKey)) as in the branch above and PromptKey is passed as it is
          // rather than through IdMarker. The value is GetDePromptBehavior applied to Z, so for
          // AssignRef(DotRef(a, b), v) it becomes GetDePromptBehavior(v).
          return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.FuncallMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound12 ?? (DataEnvironmentAtoms.ReservedCompound12 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.PropertiesKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(DataEnvironmentAtoms.PromptKey.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound10 ?? (DataEnvironmentAtoms.ReservedCompound10 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ValueKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.GetDePromptBehavior).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else
        {
          // No match yields Compound.nil, as in ApplyRecordsetsRule.
          return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }

    /// <summary>
    /// Same target-then-value split as MatchRecordsetsAssignArgs, but with label 2, which call maps
    /// to BindPromptAssignValue. The label here and the case in call must stay in step.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchPromptAssignArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // if arguments
      if(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // the arguments don't match this compound pattern
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {
          // valid compound
          return MatchPromptAssignTarget(exp.car, cframe, env, globals).flatmap((new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals})));
        }
    }

    /// <summary>
    /// Binds the single remaining assignment argument to Z for the prompt rule, or returns
    /// theEmptyStream when there are no remaining arguments or more than one.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindPromptAssignValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The prompt assignment target must also be a DotRef form; it is bound through
    /// BindPromptAssignTargetParts.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchPromptAssignTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindPromptAssignTargetParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds a two-part target list to X and Y; any other length fails the whole assignment match.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindPromptAssignTargetParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts only AssignRef forms and passes their arguments to MatchPromptAssignArgs.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchPromptAssign(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
        return MatchPromptAssignArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches a DotRef form for the prompt rule and binds its two parts.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchPromptDotRef(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindPromptDotRefParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Two elements, X first and Y second; for (a b) the frame is X = a, Y = b.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindPromptDotRefParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the run-password rule's single argument under Expression; any other argument count
    /// gives theEmptyStream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunPasswordArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Run-password entry point, reached from apply when closureid is 1.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable RunPasswordRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      return ApplyRunPasswordRule(env, globals);
    }

    /// <summary>
    /// Works like the other Apply rules, except that the assignment branch checks IsDesignMode in
    /// env before building an assignment.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable ApplyRunPasswordRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();

      Kablok.Runtime.evaluator.streams.Flowable cframe = null;
      Kablok.Runtime.evaluator.environments.Frame frm = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if((cframe = MatchRunPasswordDotRef(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds DotMarker(IdMarker(c), IdMarker(RunPasswordKey)), with c the value of
          // DeCurrentConnectionName. ReservedCompound13 is created once and shared with the
          // assignment branch.
          return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound13 ?? (DataEnvironmentAtoms.ReservedCompound13 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunPasswordKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else if((cframe = MatchRunPasswordAssign(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Any head of IsDesignMode other than Globals.FALSE selects NopMarker applied to an
          // empty argument list, so no assignment is built. Otherwise the result is
          // AssignMarker(DotMarker(IdMarker(c), IdMarker(RunPasswordKey)), ArrowRes(Z)). For
          // AssignRef(DotRef(a, b), v) with the flag FALSE, the value part is ArrowRes(v).
          return (env.lookupVariable(LispSymbols.IsDesignMode).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.NopMarker).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound13 ?? (DataEnvironmentAtoms.ReservedCompound13 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunPasswordKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else
        {
          // Neither form matched, so Compound.nil is returned.
          return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }

    /// <summary>
    /// Accepts AssignRef forms and forwards their argument list to MatchRunPasswordAssignArgs.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunPasswordAssign(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
        return MatchRunPasswordAssignArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Matches the target first, then the value through flatmap; label 1 routes the continuation in
    /// call to BindRunPasswordAssignValue.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunPasswordAssignArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // if arguments
      if(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // the arguments don't match this compound pattern
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {
          // valid compound
          return MatchRunPasswordAssignTarget(exp.car, cframe, env, globals).flatmap((new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals})));
        }
    }

    /// <summary>
    /// Binds exactly one remaining value to Z; no value, or more than one, fails the match.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunPasswordAssignValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Run-password assignment targets must be DotRef forms.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunPasswordAssignTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRunPasswordAssignTargetParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds exactly two target parts as X and Y.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunPasswordAssignTargetParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Dot-reference match for the run-password rule.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunPasswordDotRef(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRunPasswordDotRefParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds (a b) as X = a and Y = b; any other length gives theEmptyStream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunPasswordDotRefParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the run-user-name rule's single argument under Expression.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunUserNameArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Run-user-name entry point, reached from apply when closureid is 0.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable RunUserNameRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      return ApplyRunUserNameRule(env, globals);
    }

    /// <summary>
    /// Same structure as ApplyRunPasswordRule, with RunUserNameKey and ReservedCompound14 in place
    /// of the password key and its cache.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable ApplyRunUserNameRule(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();

      Kablok.Runtime.evaluator.streams.Flowable cframe = null;
      Kablok.Runtime.evaluator.environments.Frame frm = Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if((cframe = MatchRunUserNameDotRef(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // Builds DotMarker(IdMarker(c), IdMarker(RunUserNameKey)), where c is the value of
          // DeCurrentConnectionName.
          return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound14 ?? (DataEnvironmentAtoms.ReservedCompound14 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunUserNameKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else if((cframe = MatchRunUserNameAssign(exp, frm, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
          // When the head of IsDesignMode is not FALSE, the result is NopMarker applied to nil.
          // Otherwise it is AssignMarker(DotMarker(IdMarker(c), IdMarker(RunUserNameKey)),
          // ArrowRes(Z)), reusing the same cached ReservedCompound14 as the branch above.
          return (env.lookupVariable(LispSymbols.IsDesignMode).getHead()) != Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.NopMarker).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((DataEnvironmentAtoms.ReservedCompound14 ?? (DataEnvironmentAtoms.ReservedCompound14 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunUserNameKey, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
      else
        {
          // No match, so Compound.nil is returned.
          return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }

    /// <summary>
    /// Accepts AssignRef forms for the run-user-name rule.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunUserNameAssign(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
        return MatchRunUserNameAssignArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Label 0 sends the continuation through call to BindRunUserNameAssignValue, together with the
    /// rest of the arguments.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunUserNameAssignArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // if arguments
      if(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // the arguments don't match this compound pattern
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {
          // valid compound
          return MatchRunUserNameAssignTarget(exp.car, cframe, env, globals).flatmap((new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals})));
        }
    }

    /// <summary>
    /// Binds the one remaining value to Z, or fails with theEmptyStream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunUserNameAssignValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The target must be a DotRef form.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunUserNameAssignTarget(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRunUserNameAssignTargetParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the two parts as X and Y; any other length fails.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunUserNameAssignTargetParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Dot-reference match for the run-user-name rule.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchRunUserNameDotRef(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
        return BindRunUserNameDotRefParts(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly two parts are required, else theEmptyStream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindRunUserNameDotRefParts(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() == 2)
        {
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, exp.car));
          return cframe;
        }
      return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Continuation entry used by the GenericInternalFunction objects created in the
    /// Match...AssignArgs methods. The state array is always {remaining assignment args, env,
    /// globals}, and arg is the frame from the target match. Labels 0 to 3 follow the closureid
    /// numbering; any other label leaves the result null.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Kablok.Runtime.evaluator.streams.Flowable __callReturn = null;

      // Each case casts the state back to the types it was stored with. Changing the state layout
      // in a Match...AssignArgs method means changing the matching casts here too.
      switch(label)
        {
          case 3:
            __callReturn = BindRecordsetsAssignValue((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
            break;

          case 2:
            __callReturn = BindPromptAssignValue((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
            break;

          case 1:
            __callReturn = BindRunPasswordAssignValue((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
            break;

          case 0:
            __callReturn = BindRunUserNameAssignValue((Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Kablok.Runtime.evaluator.environments.Frame) arg, (Kablok.Runtime.evaluator.environments.Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
            break;
        }
      return __callReturn;
    }

    /// <summary>
    /// Selects which rule apply runs: 0 RunUserName, 1 RunPassword, 2 Prompt, 3 Recordsets. getcopy
    /// carries it over to the copy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Stores cid as closureid and passes env to the base ClosureAtom; apply later reads that env
    /// when it binds and adjoins frames.
    /// </summary>
    public PatternTerm(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }

    // Eval the expressions using the scheme-closure and the environment, "reducing" or computing its value
    public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
    {
      // __applyReturn stays null unless a rule runs or the fallback assigns it; tmp records
      // whether the argument binding failed.
      Kablok.Runtime.evaluator.streams.Flowable __applyReturn = null;
      Kablok.Runtime.evaluator.streams.Flowable tmp = null;

      // Each case first binds the single argument under Expression, then runs the rule in env
      // extended with that frame. If binding fails, tmp is theEmptyStream and the fallback below
      // decides the result. An id outside 0 to 3 leaves tmp null, so neither the rule nor the
      // fallback runs and null is returned.
      switch(closureid)
        {
          case 3:
            if((tmp = BindRecordsetsArgs(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                // The rule sees Expression through the adjoined frame; it may still return
                // Compound.nil when the argument is neither form.
                __applyReturn = RecordsetsRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
              }
            break;

          case 2:
            if((tmp = BindPromptArgs(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                __applyReturn = PromptRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
              }
            break;

          case 1:
            if((tmp = BindRunPasswordArgs(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                __applyReturn = RunPasswordRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
              }
            break;

          case 0:
            if((tmp = BindRunUserNameArgs(args, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
              {
                __applyReturn = RunUserNameRule(env.adjoin((Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
              }
            break;
        }
      // The fallback runs only when the argument binding failed, for example with zero or two
      // arguments. If exp is CallXOperator the result is theEmptyStream; any other SymbolAtom is
      // returned unchanged; anything else raises OutOfTheLanguageException.
      if(tmp == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        // se non è un'applicazione di funziona
        if(exp == LispSymbols.CallXOperator)
          {
            __applyReturn = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        else if(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
          {
            __applyReturn = exp;
          }
        else
          throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      return __applyReturn;
    }

    /// <summary>
    /// Makes a new closure with the same closureid bound to the given env; closureid is the only
    /// state the copy needs.
    /// </summary>
    public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new PatternTerm(closureid, env, null);
    }

  }
}
