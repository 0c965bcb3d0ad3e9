/*
 * Declares four property type constructors (Upshift, NotNull, MaxLength, Mask) and three ResTo
 * closures used by the last three. Each constructor's match accepts a one-element argument list,
 * type-checks the element where required, and returns a frame binding it under the property's
 * symbol, or KStream.theEmptyStream on failure. While an environment is not yet initialized,
 * execbody installs a closure with id 0 as its ResTo method. That closure binds the whole argument
 * list to Object, adjoins the frame to its captured environment, and applies the matching Arrow
 * function with the property value in front of those arguments. Under CallxOperator this is done
 * per frame through flatmap and call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
  using System;
  
  /// <summary>
  /// Type constructor whose match accepts a single RBool argument and binds it under UpShift. Its
  /// ResTo method is a ConsTailClosure rather than one of the closures declared here.
  /// </summary>
  [System.Serializable()]
  public class FormFldUpshiftConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Builds a constructor over env and globals and defines it in env under functor, returning
    /// what defineVariable yields. The constructor also defines RPropDeclaration in the same env,
    /// so one call makes two definitions.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFormFldUpshift(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, new FormFldUpshiftConstructor(env, globals));
    }
    
    /// <summary>
    /// ResTo is defined only when env reports that it is not initialized. Running the body against
    /// an initialized environment therefore defines nothing.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!env.IsInitialized())
        
        env.defineMethod(FormSymbols.ResTo, new ConsTailClosure(0, env, globals));
    }
    
    /// <summary>
    /// Requires exactly one argument: exp must be non-nil and its cdr must be Compound.nil. For (b)
    /// with b of type RBool the result is a frame holding UpShift = b. For (b c), for nil, or for a
    /// non-boolean b it is theEmptyStream, which callers detect by reference comparison.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Start from the empty PairFrame. The frame returned by addBinding is the one handed back.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame patternframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
        {
          // The frame itself serves as the Flowable result of a successful match.
          patternframe = patternframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.UpShift, exp.car));
          return patternframe;
        }
        else
        {
          // The single element is not an RBool.
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      else
      {
        // The list is empty or has more than one element.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Passes FormFldUpshift to the base as the constructor's symbol and stores e and g. It sets
    /// type to RPropDeclaration and defines RPropDeclaration in e as this instance, as every
    /// constructor in this namespace does.
    /// </summary>
    public FormFldUpshiftConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
            base(FormSymbols.FormFldUpshift)
    {
      this.env = e;
      this.globals = g;
      this.type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
  }
  
  /// <summary>
  /// Closure installed as ResTo by FormFldNotNullConstructor. It captures all call arguments as one
  /// segment under Object and rewrites them into a call of FormFldNotNullArrow, with the NotNull
  /// value placed in front.
  /// </summary>
  [System.Serializable()]
  public class FormFldNotNullResToClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Chooses the branch in apply. Only 0 is handled; any other id makes apply return null.
    /// execbody creates the closure with 0, and getcopy keeps the id.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Matching starts from an empty PairFrame, and the argument list is passed to BindArgs as both
    /// exp and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return BindArgs(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds Object to a SegmentAtom over the whole argument list ending at Compound.nil, with no
    /// check on count or type. Args (a b) give one frame with Object bound to the segment over (a
    /// b). The frame is returned as the match result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      return cframe;
    }
    
    /// <summary>
    /// Looks up FormFldNotNullArrow, NotNull and Object in env and applies the arrow to a list
    /// built by crossCons. The list's head is the NotNull value and its tail is the Object value
    /// crossAppended with nil. null is passed as the applied expression. env must therefore resolve
    /// NotNull as well as the Object binding adjoined by apply or call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // For example, with NotNull = t and args (a b), the arrow receives t ahead of the segment
      // over (a b).
      return env.lookupVariable(FormSymbols.FormFldNotNullArrow).apply(env.lookupVariable(FormSymbols.NotNull).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// The globals argument is not stored. Only env reaches the base, which is why getcopy can pass
    /// null.
    /// </summary>
    public FormFldNotNullResToClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env)
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Continuation reached from the flatmap in apply. Label 0 matches the GenericInternalFunction
    /// built there, and state[0] holds the Globals packed into its array. Any other label returns
    /// null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 0:
          {
            // Adjoins the frame at arg's head to the captured env. The result passes through the
            // static InternalFunction.addjoinresult, which each call overwrites and the next line
            // reads.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
            result = Rewrite(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            break;
          }
      }
      return result;
    }
    
    /// <summary>
    /// Runs when ResTo is applied. exp selects the mode. Any value other than CallxOperator
    /// rewrites the first match frame at once, while CallxOperator maps every frame of the match
    /// stream through call. On a failed match, CallxOperator yields theEmptyStream, a SymbolAtom
    /// exp is returned unchanged, and anything else throws.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
      switch (this.closureid)
      {
        case 0:
          {
            // s is the frame from BindArgs, or theEmptyStream if matching failed.
            s = MatchArgs(args, env, globals);
            if ((object)s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp != FormSymbols.CallxOperator)
              {
                // Direct mode uses only the head of s, so at most one rewrite comes back.
                result = Rewrite(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)s.getHead()))), globals);
                break;
              }
              else
              {
                // Stream mode: flatmap hands each frame to call with label 0, and the one-element
                // array becomes state[0] there.
                result = s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                break;
              }
            }
            // Reached only after a failed match, because both success branches break out above.
            if ((object)s == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp == FormSymbols.CallxOperator)
              {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if ((object)exp != FormSymbols.CallxOperator)
              {
                // A symbol exp is passed back as the result. Any other non-CallxOperator value is
                // reported as outside the language.
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                  result = exp;
                }
                else
                {
                  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
              }
            }
            break;
          }
      }
      return result;
    }
    
    /// <summary>
    /// A copy keeps closureid but binds to the given env. The null globals has no effect because
    /// the constructor ignores that argument.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new FormFldNotNullResToClosure(this.closureid, env, null);
    }
  }
  
  /// <summary>
  /// Type constructor for FormFldNotNull. Its match binds one RBool argument under NotNull, the
  /// value that FormFldNotNullResToClosure.Rewrite later places in front of the call arguments.
  /// </summary>
  [System.Serializable()]
  public class FormFldNotNullConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Like DefineFormFldUpshift: defines the new constructor under functor, in addition to the
    /// RPropDeclaration definition its constructor makes.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFormFldNotNull(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, new FormFldNotNullConstructor(env, globals));
    }
    
    /// <summary>
    /// Installs FormFldNotNullResToClosure with id 0 as ResTo, only while env is not yet
    /// initialized.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!env.IsInitialized())
        
        env.defineMethod(FormSymbols.ResTo, new FormFldNotNullResToClosure(0, env, globals));
    }
    
    /// <summary>
    /// Same one-argument rule as the Upshift match: (b) with b of type RBool gives a frame with
    /// NotNull = b, and any other shape or type gives theEmptyStream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame patternframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
        {
          patternframe = patternframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.NotNull, exp.car));
          return patternframe;
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The symbol is FormFldNotNull. The rest matches the other constructors: it stores env and
    /// globals, sets type to RPropDeclaration, and registers itself under RPropDeclaration in e.
    /// </summary>
    public FormFldNotNullConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
            base(FormSymbols.FormFldNotNull)
    {
      this.env = e;
      this.globals = g;
      this.type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
  }
  
  /// <summary>
  /// ResTo closure installed by FormFldMaxLengthConstructor. It follows the NotNull closure step
  /// for step but rewrites to FormFldMaxLengthArrow, with the Length value in front.
  /// </summary>
  [System.Serializable()]
  public class FormFldMaxLengthResToClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Only id 0 is handled in apply; other ids make it return null.
    /// </summary>
    public int closureid = 0;
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return BindArgs(exp, exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // As in the NotNull closure, the whole argument list becomes one segment under Object, so
      // matching here never rejects on shape.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // With Length = n and args (a), FormFldMaxLengthArrow receives n ahead of the segment over
      // (a). Length and Object must both resolve in env.
      return env.lookupVariable(FormSymbols.FormFldMaxLengthArrow).apply(env.lookupVariable(FormSymbols.Length).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// globals is dropped; only env reaches the base.
    /// </summary>
    public FormFldMaxLengthResToClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env)
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Entered through the flatmap in apply with label 0 and the Globals at state[0].
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 0:
          {
            // Writes the adjoined environment to the shared static InternalFunction.addjoinresult
            // before the rewrite reads it back.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
            result = Rewrite(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            break;
          }
      }
      return result;
    }
    
    /// <summary>
    /// Same flow as the NotNull closure. Outside CallxOperator the first frame is rewritten at
    /// once, while under CallxOperator each frame goes through call.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
      switch (this.closureid)
      {
        case 0:
          {
            s = MatchArgs(args, env, globals);
            if ((object)s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp != FormSymbols.CallxOperator)
              {
                result = Rewrite(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)s.getHead()))), globals);
                break;
              }
              else
              {
                // The label 0 and the globals array must match what call reads, or call returns
                // null.
                result = s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                break;
              }
            }
            // Failure path. An empty stream is returned under CallxOperator, and otherwise a
            // symbol exp is returned or an OutOfTheLanguageException is thrown.
            if ((object)s == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp == FormSymbols.CallxOperator)
              {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if ((object)exp != FormSymbols.CallxOperator)
              {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                  result = exp;
                }
                else
                {
                  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
              }
            }
            break;
          }
      }
      return result;
    }
    
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // The copy rebinds to env; the null globals is ignored by the constructor.
      return new FormFldMaxLengthResToClosure(this.closureid, env, null);
    }
  }
  
  /// <summary>
  /// Type constructor for FormFldMaxLength. Unlike the other three, its match checks no type.
  /// </summary>
  [System.Serializable()]
  public class FormFldMaxLengthConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFormFldMaxLength(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Defines the new constructor under functor; its constructor also defines RPropDeclaration
      // in env.
      return env.defineVariable(functor, new FormFldMaxLengthConstructor(env, globals));
    }
    
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Installs FormFldMaxLengthResToClosure with id 0 as ResTo, only while env is not
      // initialized.
      if (!env.IsInitialized())
        
        env.defineMethod(FormSymbols.ResTo, new FormFldMaxLengthResToClosure(0, env, globals));
    }
    
    /// <summary>
    /// Only the shape is checked. (x) binds Length = x whatever x's type, while (x y) or nil yields
    /// theEmptyStream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame patternframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        patternframe = patternframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Length, exp.car));
        return patternframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The symbol is FormFldMaxLength. The instance stores e and g, takes type RPropDeclaration,
    /// and registers itself under RPropDeclaration in e.
    /// </summary>
    public FormFldMaxLengthConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
            base(FormSymbols.FormFldMaxLength)
    {
      this.env = e;
      this.globals = g;
      this.type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
  }
  
  /// <summary>
  /// ResTo closure installed by FormFldMaskConstructor. It matches and dispatches like the other
  /// two closures but rewrites to FormFldMaskArrow, with the Mask value in front.
  /// </summary>
  [System.Serializable()]
  public class FormFldMaskResToClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Read by apply; 0 is the only handled id.
    /// </summary>
    public int closureid = 0;
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return BindArgs(exp, exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Object receives the entire argument list as one segment, with no count or type check.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Applies FormFldMaskArrow to the Mask value followed by the Object segment. With Mask = m
      // and args (a b), the arrow gets m ahead of the segment over (a b).
      return env.lookupVariable(FormSymbols.FormFldMaskArrow).apply(env.lookupVariable(FormSymbols.Mask).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Only env is passed on; globals is not kept.
    /// </summary>
    public FormFldMaskResToClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env)
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Continuation for apply's flatmap. Label 0 adjoins the frame and rewrites using the Globals
    /// from state[0].
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 0:
          {
            // The static addjoinresult holds the adjoined environment only until the next line
            // uses it.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
            result = Rewrite(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            break;
          }
      }
      return result;
    }
    
    /// <summary>
    /// Matches args, then either rewrites the first frame directly or, under CallxOperator, maps
    /// all frames through call. Failed matches are handled as in the other closures.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
      switch (this.closureid)
      {
        case 0:
          {
            s = MatchArgs(args, env, globals);
            if ((object)s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp != FormSymbols.CallxOperator)
              {
                result = Rewrite(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)s.getHead()))), globals);
                break;
              }
              else
              {
                // Each frame reaches call with label 0 and this array as its state.
                result = s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                break;
              }
            }
            // Only reached when MatchArgs returned theEmptyStream.
            if ((object)s == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if ((object)exp == FormSymbols.CallxOperator)
              {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if ((object)exp != FormSymbols.CallxOperator)
              {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                  result = exp;
                }
                else
                {
                  // Non-symbol, non-CallxOperator exp after a failed match is rejected.
                  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
              }
            }
            break;
          }
      }
      return result;
    }
    
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // Keeps closureid and rebinds to env; the null globals is ignored by the constructor.
      return new FormFldMaskResToClosure(this.closureid, env, null);
    }
  }
  
  /// <summary>
  /// Type constructor for FormFldMask. Its match accepts one RString argument and binds it under
  /// Mask for FormFldMaskResToClosure.Rewrite.
  /// </summary>
  [System.Serializable()]
  public class FormFldMaskConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    /// <summary>
    /// Defines the new constructor under functor, alongside the RPropDeclaration definition its
    /// constructor makes.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFormFldMask(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, new FormFldMaskConstructor(env, globals));
    }
    
    /// <summary>
    /// Installs FormFldMaskResToClosure with id 0 as ResTo, only while env is not initialized.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!env.IsInitialized())
        
        env.defineMethod(FormSymbols.ResTo, new FormFldMaskResToClosure(0, env, globals));
    }
    
    /// <summary>
    /// (s) with s of type RString gives a frame with Mask = s. A non-string element, more than one
    /// element, or nil gives theEmptyStream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame patternframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RString, exp.car, env, globals))
        {
          patternframe = patternframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Mask, exp.car));
          return patternframe;
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The symbol is FormFldMask. As with the others, the instance stores e and g, sets type to
    /// RPropDeclaration, and registers itself under RPropDeclaration in e.
    /// </summary>
    public FormFldMaskConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
            base(FormSymbols.FormFldMask)
    {
      this.env = e;
      this.globals = g;
      this.type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
  }
}
