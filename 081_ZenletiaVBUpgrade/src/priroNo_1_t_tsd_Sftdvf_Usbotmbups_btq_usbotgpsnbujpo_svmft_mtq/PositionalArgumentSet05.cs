/*
 * Defines two closure atoms for the Kablok runtime. Each accepts exactly one argument and runs one
 * of four fixed bodies, chosen by a closure id from 0 to 3. apply calls the chosen MatchCase
 * method, which checks the argument list and returns either a frame that binds XSymbol to the
 * argument or the shared empty stream. On a match, apply adjoins the frame to the captured
 * environment and returns what the paired ApplyCase method gives back. On a failed match, the
 * result is taken from the exp argument. Both classes share this layout and differ only in which
 * SerializableMarker values each case passes along.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{

  /// <summary>
  /// One class serves four closure bodies. closureid is fixed at construction and carried into
  /// copies by getcopy, and it selects the MatchCaseN and ApplyCaseN pair that apply uses.
  /// </summary>
  [System.Serializable]
  public class PositionalArgumentSet05 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Only the values 0 to 3 have a case in apply. Any other value makes apply skip every match
    /// and apply step.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is neither stored nor read here. Only env goes to the base class, which
    /// apply later reads back as this.env.
    /// </summary>
    public PositionalArgumentSet05(int cid,
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      : base(env)
    {
      this.closureid = cid;
    }

    /// <summary>
    /// args is the argument list handed to the MatchCase method. exp is read only when no case
    /// matched, to decide between the empty stream, returning exp itself, or throwing.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                                                              Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // VBUpgradeAux1 carries the return value, VBUpgradeAux2 the match result, and VBUpgradeAux3
      // is reused as a scratch flag for each test below.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux1 = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux2 = null;
      bool VBUpgradeAux3;

      // Every case follows the same order. Match first, then run the body only when the match
      // produced a frame, because the ApplyCase method looks things up in the environment extended
      // with that frame.
      switch (this.closureid)
      {
      case 3:

        // For example, args holding one element a yields a frame binding XSymbol to a. Args
        // holding zero or two elements yields KStream.theEmptyStream.
        VBUpgradeAux2 = this.MatchCase3(args, this.env, globals);
        // The match methods signal failure by returning the shared theEmptyStream object, so this
        // reference comparison is the failure test.
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          // The frame comes back typed as Flowable. Its head is cast back to Frame and adjoined to
          // the closure's captured environment, and the extended environment is passed to
          // ApplyCase3.
          VBUpgradeAux1 = this.ApplyCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 2:

        // Same steps as case 3, using the MatchCase2 and ApplyCase2 pair.
        VBUpgradeAux2 = this.MatchCase2(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 1:

        // Same steps, using the MatchCase1 and ApplyCase1 pair.
        VBUpgradeAux2 = this.MatchCase1(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 0:

        // Same steps, using the MatchCase0 and ApplyCase0 pair.
        VBUpgradeAux2 = this.MatchCase0(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      }

      // The fallback below runs only when the selected match returned theEmptyStream. If the match
      // succeeded, the ApplyCase result in VBUpgradeAux1 is returned unchanged.
      VBUpgradeAux3 = !(VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);

      if (!VBUpgradeAux3)
      {
        // Both sides are cast to object, so this is a reference-identity test against the single
        // CallXOperatorSymbol instance, and no user-defined == is used.
        VBUpgradeAux3 = !((object)exp == (object)SymbolCatalog.CallXOperatorSymbol);

        if (!VBUpgradeAux3)
        {
          // When exp is that operator symbol, a failed match yields the empty stream rather than
          // an error.
          VBUpgradeAux1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          // Any other symbol atom is returned as the result itself. Every non-symbol exp reaches
          // the throw.
          VBUpgradeAux3 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);

          if (!VBUpgradeAux3)
          {
            VBUpgradeAux1 = exp;
          }
          else
          {
            // Reached when the match failed and exp is neither the operator symbol nor a
            // SymbolAtom.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }

      return VBUpgradeAux1;
    }

    /// <summary>
    /// Succeeds only for a list of exactly one element. The exp parameter receives apply's args,
    /// not apply's exp. env and globals are not read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Starts from the empty PairFrame each call, so the returned frame holds only the one
      // binding added below.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      // The test passes only when exp is non-nil and its cdr is nil. With (a) it passes, while ()
      // fails on the first clause and (a b) fails on the second.
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        // The car is cast to Flowable, so an element of another type raises InvalidCastException
        // here instead of a failed match.
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        // The empty stream tells apply that this case did not match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Runs with env already extended by MatchCase3's frame. It makes two calls through functions
    /// looked up in env and returns the second call's result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Calls the function bound to EwiLog with a list built by crossCons from the value of
      // UndeclaredConstantLog, marker m245430 and marker z1245431, ending at Compound.nil.
      // forceAllSolutions drives that stream to completion, and its result is dropped, so only the
      // call's effects matter.
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245430)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245431)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux4;
      // Applies the function bound to IdKeyword to a one-element list holding m245430. The list is
      // built on the first call, stored in SerializableMarker.m245432, and the same object is
      // reused on later calls by any instance.
      VBUpgradeAux4 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245432 == null ?
          SerializableMarker.m245432 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245430)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245432, null, globals);

      // This value becomes apply's result for closure id 3.
      return VBUpgradeAux4;
    }

    /// <summary>
    /// Same one-element test and XSymbol binding as MatchCase3. For example, (a) gives a frame and
    /// () gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Same two-call shape as ApplyCase3. The EwiLog list uses m245422 and m245416, and the cached
    /// argument list lives in z1245423.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The forced result of this call is discarded, so it must stay before the IdKeyword call for
      // its effects to happen first.
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245422)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245416)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux5;
      // The first call fills z1245423 with a list holding m245422. Later calls reuse it.
      VBUpgradeAux5 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.z1245423 == null ?
          SerializableMarker.z1245423 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245422)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.z1245423, null, globals);

      return VBUpgradeAux5;
    }

    /// <summary>
    /// Identical check to the other match methods. Only a single-element list produces a frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses z1245415 and m245416 for the EwiLog list. The IdKeyword argument is cached in z1245417.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245415)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.m245416)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux6;
      // The lazy check-and-assign makes the shared list exist after the first call. It wraps
      // z1245415 with a nil tail.
      VBUpgradeAux6 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.z1245417 == null ?
          SerializableMarker.z1245417 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245415)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.z1245417, null, globals);

      return VBUpgradeAux6;
    }

    /// <summary>
    /// Same single-argument match. An empty or longer list returns the empty stream, which sends
    /// apply into its exp fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses z1245409 and z1245377 for the EwiLog list. The cached IdKeyword argument is m245410.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245409)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245377)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux7;
      // The first call stores a one-element list of z1245409 in m245410. Every later call passes
      // that same object.
      VBUpgradeAux7 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245410 == null ?
          SerializableMarker.m245410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245409)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245410, null, globals);

      return VBUpgradeAux7;
    }

    /// <summary>
    /// Produces a closure with the same id bound to a different environment. Passing null for
    /// globals has no effect because the constructor ignores it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new PositionalArgumentSet05(closureid, env, null);
    }
  }

  /// <summary>
  /// Same dispatch and fallback as PositionalArgumentSet05. Each of its four cases passes a
  /// different first marker and z1245377 as the second marker to EwiLog.
  /// </summary>
  [System.Serializable]
  public class PositionalArgumentSet04 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects the case in apply. Only 0 to 3 lead to a match attempt.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Keeps cid and hands env to the base class. globals is not used.
    /// </summary>
    public PositionalArgumentSet04(int cid,
                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      : base(env)
    {
      this.closureid = cid;
    }

    /// <summary>
    /// Follows the same order as the other class: match, then apply on success, otherwise fall back
    /// on exp.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                                                              Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux1 = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux2 = null;
      bool VBUpgradeAux3;

      // Each branch stores the match result in VBUpgradeAux2 so the shared fallback test after the
      // switch can see it.
      switch (this.closureid)
      {
      case 3:

        VBUpgradeAux2 = this.MatchCase3(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          // The frame from MatchCase3 is read back with getHead, cast, and adjoined to the
          // captured environment before ApplyCase3 runs.
          VBUpgradeAux1 = this.ApplyCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 2:

        VBUpgradeAux2 = this.MatchCase2(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 1:

        VBUpgradeAux2 = this.MatchCase1(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      case 0:

        VBUpgradeAux2 = this.MatchCase0(args, this.env, globals);
        VBUpgradeAux3 = VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = this.ApplyCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (VBUpgradeAux2.getHead()))), globals);
        }

        break;

      }

      // The fallback runs only after a failed match. A successful case returns its ApplyCase
      // result directly.
      VBUpgradeAux3 = !(VBUpgradeAux2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);

      if (!VBUpgradeAux3)
      {
        // Identity test against the shared CallXOperatorSymbol instance, forced by the object
        // casts.
        VBUpgradeAux3 = !((object)exp == (object)SymbolCatalog.CallXOperatorSymbol);

        if (!VBUpgradeAux3)
        {
          VBUpgradeAux1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          VBUpgradeAux3 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);

          if (!VBUpgradeAux3)
          {
            // A symbol atom other than the operator symbol is passed back unchanged.
            VBUpgradeAux1 = exp;
          }
          else
          {
            // Any other exp after a failed match aborts with OutOfTheLanguageException.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }

      return VBUpgradeAux1;
    }

    /// <summary>
    /// Accepts only a one-element list and binds XSymbol to that element. For example, (b) gives a
    /// frame {XSymbol: b}.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Calls EwiLog with UndeclaredConstantLog's value, z1245403 and z1245377, forces and drops
    /// that result, then returns IdKeyword applied to a cached list of z1245403.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245403)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245377)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux8;
      // m245404 is filled on the first call and then reused, so every call passes the same list
      // object.
      VBUpgradeAux8 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245404 == null ?
          SerializableMarker.m245404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245403)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245404, null, globals);

      return VBUpgradeAux8;
    }

    /// <summary>
    /// Rejects nil and any list with more than one element by returning the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses z1245395 with z1245377 for EwiLog, and a cached list of z1245395 in m245396 for
    /// IdKeyword.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Forcing all solutions makes this call's effects complete before the IdKeyword call below.
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245395)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245377)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux9;
      VBUpgradeAux9 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245396 == null ?
          SerializableMarker.m245396 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245395)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245396, null, globals);

      return VBUpgradeAux9;
    }

    /// <summary>
    /// Single-argument match. The element must be a Flowable or the cast throws.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses z1245389 with z1245377 for EwiLog, and m245390 caches the one-element list for
    /// IdKeyword.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245389)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245377)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux10;
      // Built lazily once and then shared, holding z1245389 followed by nil.
      VBUpgradeAux10 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245390 == null ?
          SerializableMarker.m245390 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245389)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245390, null, globals);

      return VBUpgradeAux10;
    }

    /// <summary>
    /// Same check: a frame only when exp is non-nil with a nil cdr.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            exp,
                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));

        return new_frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses z1245383 with z1245377 for EwiLog, and caches the IdKeyword argument list in m245384.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment
            env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.lookupVariable(
        SymbolCatalog.EwiLog).apply(
          env.lookupVariable(
          SymbolCatalog.UndeclaredConstantLog).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245383)).crossCons(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245377)).crossCons(
          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).
          forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeAux11;
      // After the first call m245384 is non-null, so the existing list is passed again.
      VBUpgradeAux11 = env.lookupVariable(SymbolCatalog.IdKeyword).apply(
          SerializableMarker.m245384 == null ?
          SerializableMarker.m245384 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
          SerializableMarker.z1245383)),
          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) :
          SerializableMarker.m245384, null, globals);

      return VBUpgradeAux11;
    }

    /// <summary>
    /// Copies keep closureid and take the new environment. The null globals is ignored by the
    /// constructor.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new PositionalArgumentSet04(closureid, env, null);
    }
  }
}
