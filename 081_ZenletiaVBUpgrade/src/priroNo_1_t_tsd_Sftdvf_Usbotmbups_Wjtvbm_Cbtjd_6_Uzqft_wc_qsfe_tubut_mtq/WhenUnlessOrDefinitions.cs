/*
 * Defines pattern constructors that take apart statement forms and closures that build each form's
 * replacement term. Each Definitions class is created through its static Define, which binds it
 * under a functor. Its match checks the shape of an s-expression and returns a Frame that binds
 * HandleName, and for the When and Or forms Ini and End as well; a failed check returns
 * KStream.theEmptyStream. execbody registers three methods, GetStr, Lprint and ToRes, as closures
 * with ids 0, 1 and 2. When ToRes runs, it looks those same binding names up in its environment to
 * build its result, so the names match binds and the names the rules read must stay the same.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
#pragma warning disable 162, 108, 612
  /// <summary>
  /// Pattern constructor for a one-operand form, whose three methods are ListWrapClosure instances
  /// rather than a closure class of this file.
  /// </summary>
  [SerializableAttribute]
  public class UnlessDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Builds the constructor against env and binds it under functor, and returns whatever
    /// env.defineVariable returns. The constructor itself also rebinds VbPredefinedStatement in
    /// env.
    /// </summary>
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      var templateconstructor = new UnlessDefinitions(env, globals);
      __result = env.defineVariable(functor, templateconstructor);
      return __result;
    }
    
    /// <summary>
    /// Registers the methods only while env is not yet initialized, so running the body again on
    /// the same environment does not replace them. Ids 0, 1 and 2 pick GetStr, Lprint and ToRes in
    /// the closure's switch.
    /// </summary>
    public override void execbody(Environment env, Globals globals)
    {
      if(!env.IsInitialized())
      {
        env.defineMethod(VbSymbols.GetStr, new ListWrapClosure(0, env, globals));
        env.defineMethod(VbSymbols.Lprint, new ListWrapClosure(1, env, globals));
        env.defineMethod(VbSymbols.ToRes, new ListWrapClosure(2, env, globals));
      }
    }

		/// <summary>
		/// Accepts only a list of exactly one element. For example (h) gives a frame holding
		/// HandleName = h, while nil or (h x) gives the empty stream, which the caller reads as no
		/// match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
      // The negated test passes only when exp is non-nil and its cdr is nil, that is, when the
      // list has exactly one element.
      if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The base is built with AmpLock and the type is set to VbPredefinedStatement.
    /// </summary>
    public UnlessDefinitions(Environment e, Globals g) : base(VbSymbols.AmpLock)
    {
      this.env = e;
      this.globals = g;
      this.type = VbSymbols.VbPredefinedStatement;
      // Binds VbPredefinedStatement in the given environment to this instance, so each
      // construction repoints that name at the newest constructor.
      e.defineVariable(VbSymbols.VbPredefinedStatement, this);
    }
  }

  /// <summary>
  /// Method closure for the When form. closureid picks which rule apply runs, and each rule reads
  /// the bindings that WhenDefinitions.match put into the frame.
  /// </summary>
  [SerializableAttribute]
  public class WhenClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Looks up HandleName and Ini and wraps each as ForceType applied to the list (AmpLong(),
    /// value), where AmpLong is applied with no arguments. It then applies ColonVbLock to the
    /// two-element list of those wrapped values. Each lookup fails unless apply has adjoined a
    /// frame holding these names onto the closure's environment.
    /// </summary>
    public Flowable ToResRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = env.lookupVariable(VbSymbols.ColonVbLock).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Ini).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      return __result;
    }
    
    /// <summary>
    /// Returns the fixed LockKeyword atom, whatever the bindings hold.
    /// </summary>
    public Flowable LprintRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.LockKeyword;
      return __result;
    }
    
    /// <summary>
    /// Returns the fixed EmptyString keyword atom.
    /// </summary>
    public Flowable GetStrRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.EmptyString;
      return __result;
    }
    
    /// <summary>
    /// 0 selects GetStrRule, 1 LprintRule and 2 ToResRule. It is set by execbody and carried over
    /// by getcopy.
    /// </summary>
    public int closureid=0;

    public WhenClosure(int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }

    /// <summary>
    /// Runs the rule that closureid selects, but only for an empty argument list. Any arguments
    /// mark the call as not invoked, and then exp decides the result. If exp is Callxoperator the
    /// result is the empty stream, if exp is a SymbolAtom it is exp itself, and any other value
    /// throws OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable.EmptyStream;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localresult = null;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cinvoked = null;
      switch (((int)this.closureid))
      {
        case 2:
        // Rules take no parameters, so only a nil argument list counts as a call.
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame = PairFrame.nil;
          cinvoked = cFrame;
          // The empty PairFrame is adjoined onto the closure's own environment, so the rule looks
          // names up through that environment chain.
          _localresult = ToResRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 1:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame1 = PairFrame.nil;
          cinvoked = cFrame1;
          _localresult = LprintRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 0:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame2 = PairFrame.nil;
          cinvoked = cFrame2;
          _localresult = GetStrRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
      }
      // The fallback runs only when a case rejected its arguments. A successful call keeps its
      // rule result.
      if(ReferenceEquals(cinvoked, KStream.theEmptyStream))
      {
        if(ReferenceEquals(exp, VbSymbols.Callxoperator))
        {
          _localresult = KStream.theEmptyStream;
        }
        else
        {
          // A symbol given as exp is passed back unchanged as the result.
          if((exp is SymbolAtom))
          {
            _localresult = exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      __result = _localresult;
      return __result;
    }

    /// <summary>
    /// Clones the closure onto another environment with the same id. Globals are passed as null
    /// because the constructor does not use them.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new WhenClosure(this.closureid, env, null);
    }
  }

  /// <summary>
  /// Pattern constructor for a two-operand form whose second operand must be an AmpTo expression
  /// with one argument.
  /// </summary>
  [SerializableAttribute]
  public class WhenDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      var templateconstructor = new WhenDefinitions(env, globals);
      __result = env.defineVariable(functor, templateconstructor);
      return __result;
    }
    
    /// <summary>
    /// Registers WhenClosure instances, so ToRes on a matched When form uses HandleName and Ini.
    /// </summary>
    public override void execbody(Environment env, Globals globals)
    {
      if(!env.IsInitialized())
      {
        env.defineMethod(VbSymbols.GetStr, new WhenClosure(0, env, globals));
        env.defineMethod(VbSymbols.Lprint, new WhenClosure(1, env, globals));
        env.defineMethod(VbSymbols.ToRes, new WhenClosure(2, env, globals));
      }
    }

		/// <summary>
		/// Needs exactly two elements, the handle and an AmpTo expression. For example (h (AmpTo
		/// i)) gives HandleName = h and Ini = i, while (h) or (h x y) gives the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
      if(ReferenceEquals(exp, Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        // The handle is bound before the rest is checked. On a later failure the partly built
        // frame is discarded, because only the empty stream is returned.
        frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
        exp = exp.cdr;
      }
      // After the car is consumed, exactly one element must be left.
      if(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return MatchTo(exp.car, frame, env, globals);
      }
    }
    
    public Flowable MatchTo(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      // wfeFunctorCheckExpression returns null when exp is not headed by AmpTo, and otherwise
      // returns a value that is then treated as a Compound whose cdr holds the arguments.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpTo)) != null)
      {
        __result = MatchToArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        return __result;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds Ini to the single AmpTo argument. Zero or more than one argument gives the empty
    /// stream.
    /// </summary>
    public Flowable MatchToArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      // As in UnlessDefinitions.match, this passes only for a one-element list.
      if(!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(VbSymbols.Ini, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// It has the same base symbol, the same type and the same VbPredefinedStatement rebinding as
    /// the other constructors.
    /// </summary>
    public WhenDefinitions(Environment e, Globals g) : base(VbSymbols.AmpLock)
    {
      this.env = e;
      this.globals = g;
      this.type = VbSymbols.VbPredefinedStatement;
      e.defineVariable(VbSymbols.VbPredefinedStatement, this);
    }
  }

  /// <summary>
  /// Method closure for the Or form. It differs from WhenClosure only in that ToRes also wraps End.
  /// </summary>
  [SerializableAttribute]
  public class OrClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public Flowable ToResRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      // Builds ColonVbLock applied to three ForceType-wrapped values, for HandleName, Ini and End
      // in that order. Each is wrapped as ForceType applied to (AmpLong(), value), so End must be
      // bound as well, which OrDefinitions.match ensures.
      __result = env.lookupVariable(VbSymbols.ColonVbLock).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Ini).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.End).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
      return __result;
    }
    
    public Flowable LprintRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.LockKeyword;
      return __result;
    }
    
    public Flowable GetStrRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.EmptyString;
      return __result;
    }
    
    public int closureid=0;

    public OrClosure(int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }

    /// <summary>
    /// Same dispatch and fallback as WhenClosure.apply: the rule runs only for a nil argument list,
    /// and otherwise exp is returned, replaced by the empty stream, or rejected by exception.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable.EmptyStream;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localresult = null;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cinvoked = null;
      switch (((int)this.closureid))
      {
        case 2:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame = PairFrame.nil;
          cinvoked = cFrame;
          _localresult = ToResRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 1:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame1 = PairFrame.nil;
          cinvoked = cFrame1;
          _localresult = LprintRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 0:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame2 = PairFrame.nil;
          cinvoked = cFrame2;
          _localresult = GetStrRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
      }
      if(ReferenceEquals(cinvoked, KStream.theEmptyStream))
      {
        if(ReferenceEquals(exp, VbSymbols.Callxoperator))
        {
          _localresult = KStream.theEmptyStream;
        }
        else
        {
          if((exp is SymbolAtom))
          {
            _localresult = exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      __result = _localresult;
      return __result;
    }

    /// <summary>
    /// Copies the id onto the new environment with null globals.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new OrClosure(this.closureid, env, null);
    }
  }

  /// <summary>
  /// Pattern constructor for the Or form, where the AmpTo expression must carry exactly two
  /// arguments.
  /// </summary>
  [SerializableAttribute]
  public class OrDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      var templateconstructor = new OrDefinitions(env, globals);
      __result = env.defineVariable(functor, templateconstructor);
      return __result;
    }
    
    public override void execbody(Environment env, Globals globals)
    {
      if(!env.IsInitialized())
      {
        env.defineMethod(VbSymbols.GetStr, new OrClosure(0, env, globals));
        env.defineMethod(VbSymbols.Lprint, new OrClosure(1, env, globals));
        env.defineMethod(VbSymbols.ToRes, new OrClosure(2, env, globals));
      }
    }

		/// <summary>
		/// The structure is that of WhenDefinitions.match, but argument checking goes to this
		/// class's MatchToArguments. For example (h (AmpTo i e)) gives HandleName = h, Ini = i and
		/// End = e.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
      if(ReferenceEquals(exp, Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
        exp = exp.cdr;
      }
      if(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return MatchTo(exp.car, frame, env, globals);
      }
    }
    
    public Flowable MatchTo(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpTo)) != null)
      {
        __result = MatchToArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        return __result;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds the first AmpTo argument to Ini and the second to End.
    /// </summary>
    public Flowable MatchToArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      // Length must be exactly 2. (AmpTo i) or (AmpTo i e x) gives the empty stream.
      if(exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(VbSymbols.Ini, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(VbSymbols.End, exp.car));
        // The last cdr step leaves exp at nil and has no effect on the returned frame.
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public OrDefinitions(Environment e, Globals g) : base(VbSymbols.AmpLock)
    {
      this.env = e;
      this.globals = g;
      this.type = VbSymbols.VbPredefinedStatement;
      e.defineVariable(VbSymbols.VbPredefinedStatement, this);
    }
  }

  /// <summary>
  /// Method closure whose ToRes reads HandleName and State. No constructor in this file registers
  /// it, so State must be bound by whatever matches for it.
  /// </summary>
  [SerializableAttribute]
  public class StateLockClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    public Flowable ToResRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      // Same shape as WhenClosure.ToResRule, with State in place of Ini: ColonVbLock applied to
      // the two ForceType-wrapped values.
      __result = env.lookupVariable(VbSymbols.ColonVbLock).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.State).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      return __result;
    }
    
    public Flowable LprintRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.LockKeyword;
      return __result;
    }
    
    public Flowable GetStrRule(Environment env, Globals globals)
    {
      Flowable __result = Flowable.EmptyStream;
      __result = VbKeywordAtoms.EmptyString;
      return __result;
    }
    
    public int closureid=0;

    public StateLockClosure(int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }

    /// <summary>
    /// Same dispatch as the other closures. Only a nil argument list runs a rule, and otherwise exp
    /// is returned, replaced by the empty stream, or raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable.EmptyStream;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _localresult = null;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable cinvoked = null;
      switch (((int)this.closureid))
      {
        case 2:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame = PairFrame.nil;
          cinvoked = cFrame;
          _localresult = ToResRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 1:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame1 = PairFrame.nil;
          cinvoked = cFrame1;
          _localresult = LprintRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
        case 0:
        if(ReferenceEquals(args, Compound.nil))
        {
          Frame cFrame2 = PairFrame.nil;
          cinvoked = cFrame2;
          _localresult = GetStrRule(this.env.adjoin((Frame)cinvoked.getHead()), globals);
        }
        else
        {
          cinvoked = KStream.theEmptyStream;
        }
        break;
      }
      // A Callxoperator exp gives the empty stream, a SymbolAtom is passed back, and anything else
      // throws.
      if(ReferenceEquals(cinvoked, KStream.theEmptyStream))
      {
        if(ReferenceEquals(exp, VbSymbols.Callxoperator))
        {
          _localresult = KStream.theEmptyStream;
        }
        else
        {
          if((exp is SymbolAtom))
          {
            _localresult = exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      __result = _localresult;
      return __result;
    }

    /// <summary>
    /// Keeps closureid so the copy runs the same rule against the new environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new StateLockClosure(this.closureid, env, null);
    }
  }
#pragma warning restore 162, 108, 612
}// End of namespace
