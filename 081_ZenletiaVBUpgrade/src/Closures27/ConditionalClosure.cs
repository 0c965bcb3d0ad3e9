/*
 * Registers a type constructor that splits an argument list into two leading items and a trailing
 * segment, and defines a closure whose behaviour is chosen by an integer id set at construction.
 * For closure ids 2, 1 and 0, apply requires exactly two, four or zero arguments. It binds them to
 * fixed symbols in a fresh frame, adjoins that frame to the captured environment, and passes
 * control to Evaluate, EvaluateBranch or DefaultValue. Those methods build their results by
 * looking up functions by symbol and applying them to cons lists of bound values and cached
 * constant lists. EvaluateWithSolutions streams condition values through flatmap, which calls back
 * into call with label 1 or 0 to reach ReduceCondition and ShortCircuitFalse. When the argument
 * count does not fit, apply returns the empty stream or the symbol expression itself, or throws.
 */
namespace Zenletia.VBUpgrade.Closures27 {
/// <summary>
/// A type constructor named by Symbols.z1125081. Its match binds the first two elements of a
/// compound and puts the rest in a segment. Building one also binds Symbols.m125194 to the new
/// instance in the given environment.
/// </summary>
[System.Serializable()]
public class SegmentTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
  /// <summary>
  /// The constructor runs first and binds Symbols.m125194 in env; only then is functor bound. One
  /// Define call therefore leaves two names bound to the same instance, and the return value is
  /// whatever the functor's defineVariable call returns.
  /// </summary>
  public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return env.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentTypeConstructor(env, globals));
  }
	public SegmentTypeConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.z1125081) {
	    this.env = e;
	    this.globals = g;
	  
	    // type and the self-registration use the same symbol, Symbols.m125194. That symbol is
	    // bound in e to this instance as soon as construction finishes.
	    this.type = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m125194;
	    e.defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m125194, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this));
	  }

  /// <summary>
  /// The two SolveClosure methods, with ids 0 and 1, are defined only while IsInitialized reports
  /// false. Running the body against an environment that reports initialized adds no methods.
  /// </summary>
  public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
	  if (!env.IsInitialized()) {
	    env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1124479, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolveClosure(0, env, globals));
	    env.defineMethod((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1124515, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolveClosure(1, env, globals));
	  }
	}

	/// <summary>
	/// Consumes two leading elements of exp, binding the first to Symbols.z1124497 and the second
	/// to Symbols.z1125029, then hands the remaining tail to BindSegment. Example: (a b c) gives a,
	/// b and a segment built from (c), and (a b) gives a segment built from the empty list. For ()
	/// or (a) the method stops at the first missing element and returns theEmptyStream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    // Bindings accumulate from the empty frame. Each addBinding result is assigned back to regs so
    // that the next binding is added to it.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame regs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
    if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      regs= (Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1124497, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    } else {
      
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      regs= (Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1125029, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    } else {
      
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
  
	  // By this point exp has moved past the two consumed elements, so only the tail reaches
	  // BindSegment. It is passed both as exp and as iseg.
	  return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindSegment(exp, exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs, env, globals);
	}

  /// <summary>
  /// Adds one binding under Symbols.m124762 to cframe: a SegmentAtom built from exp and
  /// Compound.nil. iseg, env and globals are not read, so the segment depends only on exp.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m124762, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
  }
}
/// <summary>
/// Closure whose apply dispatches on closureid: 2 expects two arguments, 1 expects four and 0
/// expects none. Each case extends the environment passed to the base constructor; the
/// constructor's globals argument is not stored.
/// </summary>
[System.Serializable()]
public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Selects the case in apply and is carried over by getcopy. A value other than 0, 1 or 2 matches
  /// no case, leaving result null, which apply then returns.
  /// </summary>
  public int closureid = (int)0;
  public ConditionalClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    this.closureid = cid;
  }

  /// <summary>
  /// The parse result, not the evaluation result, decides whether the arity fallback after the
  /// switch runs. A parser returning theEmptyStream means the argument count was wrong.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null, bodyexp=null;
    
    switch(closureid) {
    
      case 2:
    
        
        bodyexp = this.ParseTwoArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env, globals);
        
        // The evaluation step is skipped when the count is not exactly two, so the fallback sees
        // theEmptyStream in bodyexp.
        if (bodyexp!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          
          // The frame is adjoined to this.env, the closure's captured environment, not to anything
          // from the caller. Inside Evaluate, Symbols.m124494 and Symbols.m124524 therefore
          // resolve to the two arguments.
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.Evaluate((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyexp.getHead()), globals);
        }
        
        break;
      
      case 1:
    
        
        // Exactly four arguments are required. They become Symbols.m124524, m124994, z1124983 and
        // z1124511, in that order, for EvaluateBranch.
        bodyexp = this.ParseFourArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env, globals);
        
        if (bodyexp!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EvaluateBranch((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyexp.getHead()), globals);
        }
        
        break;
      
      case 0:
    
        // Case 0 has no parser: an empty argument list counts as a match with the empty frame
        // PairFrame.nil. Any argument at all sends the call to the fallback.
        if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          bodyexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.DefaultValue((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyexp.getHead()), globals);
        } else {
          
          bodyexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        break;
      
    }
    
    // Fallback for an argument-count mismatch. If exp is Symbols.z1124441 the result is the empty
    // stream, any other symbol is returned unchanged, and a non-symbol expression raises
    // OutOfTheLanguageException. Example: case 1 called with three arguments and a symbol exp
    // returns that symbol.
    if (bodyexp==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      if (exp==Symbols.z1124441) {
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
          return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp;
        } else {
          
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp);
        }
      }
    }
    return result;
  }

  
  /// <summary>
  /// Rebinds the same closure id to a new environment. Passing null for globals has no effect,
  /// because the constructor ignores that parameter.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    
    return new ConditionalClosure(this.closureid, env, null);
  }
  
  /// <summary>
  /// The length check comes before the car/cdr steps, so both steps stay within the list. With
  /// exactly two elements, the first is bound to Symbols.m124494 and the second to Symbols.m124524;
  /// any other length returns theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    Zenletia.Kablok.Runtime.evaluator.environments.Frame regs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    

    if (exp.Length()==2) {
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m124494, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m124524, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	return regs;
    } else {
    	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  
  }
	/// <summary>
	/// Entry point for case 2; it only forwards to EvaluateCore with the same environment and
	/// globals.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
	  return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EvaluateCore(env, globals);
	}

  /// <summary>
  /// Takes the head of the first argument's value and tests its shape with MatchFunctor. On a match
  /// it continues in EvaluateWithSolutions. Otherwise it calls the function bound to
  /// Symbols.m124992 with four values: the second argument, the ImageListName atom, and the values
  /// of Symbols.z1124983 and z1124511. ParseTwoArguments does not bind those two symbols, so their
  /// values depend on what the captured environment holds.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp item;
    
    item = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m124494).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyexp=null;
    // bodyframe starts empty and MatchFunctor returns it unchanged on success. In both branches
    // the adjoin below therefore adds only an empty layer, with no new bindings.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame bodyframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
    
    if ((bodyexp=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)item, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyexp.getHead());
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EvaluateWithSolutions((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals);
    } else {
      bodyexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bodyexp.getHead());
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.m124992)
               .apply(env.lookupVariable(Symbols.m124524)
                        .crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.ImageListName)
                                     .crossCons(env.lookupVariable(Symbols.z1124983)
                                                  .crossCons(env.lookupVariable(Symbols.z1124511)
                                                               .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }
  }
  
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyexp=null;
    
    // First condition: the function bound to Symbols.z1125009 applied to FlagsValue256 and the
    // value of Symbols.z1124979.
    bodyexp = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.z1125009)
             .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.FlagsValue256)
                      .crossCons(env.lookupVariable(Symbols.z1124979)
                                   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    // flatmap sends each element through call with label 1, which is ReduceCondition. A non-FALSE
    // constant is kept, and FALSE is replaced by the second condition built from Symbols.m124980.
    // Only the head of the resulting stream is compared with Globals.FALSE, as an object
    // reference. Example: first FALSE and second TRUE gives head TRUE, so the else branch runs;
    // both FALSE gives head FALSE.
    if ((object)bodyexp.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1, new object[] { env, globals }))
        .getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
      ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
    } else {
      // The value of this call is discarded after forceAllSolutions, so it runs only for its
      // effects, before the return expression is built. It applies Symbols.m124722 to the value of
      // Symbols.m125004 and to a second value. That value comes from the function the_sexecuting
      // picks for Symbols.z1125005 over Symbols.m125006's value, called with the second argument.
      env.lookupVariable(Symbols.m124722)
         .apply(env.lookupVariable(Symbols.m125004)
                  .crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z1125005, env.lookupVariable(Symbols.m125006))
                               .apply(env.lookupVariable(Symbols.m124524).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                               .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
         .forceAllSolutions();
    }
    // The result is m124648 applied to z1124649, which takes two parts. The first part applies
    // m124650 to m124540 of the second argument and to z1124651 of the cached one-element list
    // (ImageSizeName). The second part applies m124594 to z1124541 of the_sexecuting for
    // Symbols.m124494 over Symbols.z1124833's value. It also applies m124594 to m124596 of both
    // conditions rebuilt with m125012 in place of z1125009, for z1124979 and for m124980.
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.m124648)
             .apply(env.lookupVariable(Symbols.z1124649)
                      .apply(env.lookupVariable(Symbols.m124650)
                               .apply(env.lookupVariable(Symbols.m124540)
                                        .apply(env.lookupVariable(Symbols.m124524).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                        .crossCons(env.lookupVariable(Symbols.z1124651)
                                                     .apply(((object)FormPropertyAtoms.CachedCompound3==null ? (FormPropertyAtoms.CachedCompound3=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.ImageSizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : FormPropertyAtoms.CachedCompound3), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                     .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                               .crossCons(env.lookupVariable(Symbols.m124594)
                                            .apply(env.lookupVariable(Symbols.z1124541)
                                                     .apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124494, env.lookupVariable(Symbols.z1124833)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                     .crossCons(env.lookupVariable(Symbols.m124596)
                                                                  .apply(env.lookupVariable(Symbols.m125012)
                                                                           .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.FlagsValue256).crossCons(env.lookupVariable(Symbols.z1124979).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                                           .crossCons(env.lookupVariable(Symbols.m125012)
                                                                                        .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.FlagsValue256).crossCons(env.lookupVariable(Symbols.m124980).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                                                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                                  .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                      .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
  }
  
  /// <summary>
  /// Callback for label 1. A symbolic argument cannot be judged and raises UnknownErrorException,
  /// while any non-FALSE constant is returned as the decision. Only FALSE leads to the second
  /// condition, z1125009 applied to FlagsValue256 and Symbols.m124980's value, whose values go
  /// through label 0. The second condition is therefore evaluated only after the first one yields
  /// FALSE.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (arg.symbolicP()) {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
    }
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.z1125009)
          .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.FlagsValue256)
                   .crossCons(env.lookupVariable(Symbols.m124980)
                                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
          .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0, new object [] { env, globals }));
  }
  
  /// <summary>
  /// Callback for label 0, applied to each value of the second condition. Like ReduceCondition it
  /// rejects symbolic values. Otherwise FALSE comes back as Globals.FALSE and any other constant
  /// comes back unchanged, so no further condition is consulted.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (arg.symbolicP()) {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
  }
  
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    // WfeHelper checks exp against the functor Symbols.m124544, and a null reply means no match
    // and yields theEmptyStream. On success, the cdr of the returned compound goes to
    // CheckEmptyTail together with the unchanged cframe.
    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m124544))!=null) {
      return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals);
    } 
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
	/// <summary>
	/// Returns cframe only when exp is a one-element list whose element is equalp to ImageListName.
	/// An empty list, a longer list or a different element returns theEmptyStream. Example:
	/// (ImageListName) matches, while () and (ImageListName x) do not.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
	  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
	      (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.ImageListName))) {
	    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
	  }
	  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
  /// <summary>
  /// Follows the same pattern as ParseTwoArguments with a length check of four. Elements are bound
  /// in order to Symbols.m124524, m124994, z1124983 and z1124511, and m124524 is also the symbol
  /// the two-argument form uses for its second argument.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    Zenletia.Kablok.Runtime.evaluator.environments.Frame regs=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    

    if (exp.Length()==4) {
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m124524, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.m124994, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1124983, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	regs=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)regs.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.z1124511, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
    	return regs;
    } else {
    	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  
  }
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
	    // The decision uses the fourth argument: the function bound to Symbols.m124534 is applied
	    // to its value and Globals.TRUE, and any head other than Globals.FALSE selects the wrapped
	    // form. Both branches compute the same core: m124530 applied to z1124669 of the first
	    // argument and m124598 of the second, together with the third argument's value.
	    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	    if (env.lookupVariable(Symbols.m124534).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.z1124511)
                                                      .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
                                                                                                 .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	      // Wrapped form: z1124531 is applied to three values: m124488 of the cached list (TRUE),
	      // the core, and m124488 of the cached list (FALSE). Each cached list is created the
	      // first time it is needed and stored in a FormPropertyAtoms field, so later calls reuse
	      // the same instance.
	      result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.z1124531)
				.apply(env.lookupVariable(Symbols.m124488)
					.apply(((object)FormPropertyAtoms.CachedCompound27==null ? (FormPropertyAtoms.CachedCompound27=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : FormPropertyAtoms.CachedCompound27), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(env.lookupVariable(Symbols.m124530)
						.apply(env.lookupVariable(Symbols.z1124669)
							.apply(env.lookupVariable(Symbols.m124524)
								.crossCons(env.lookupVariable(Symbols.m124598)
									.apply(env.lookupVariable(Symbols.m124994).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
									.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
							.crossCons(env.lookupVariable(Symbols.z1124983).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
						.crossCons(env.lookupVariable(Symbols.m124488)
							.apply(((object)FormPropertyAtoms.CachedCompound26==null ? (FormPropertyAtoms.CachedCompound26=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : FormPropertyAtoms.CachedCompound26), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
							.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	    } else 
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.m124530)
                  .apply(env.lookupVariable(Symbols.z1124669)
                           .apply(env.lookupVariable(Symbols.m124524)
                                    .crossCons(env.lookupVariable(Symbols.m124598)
                                                 .apply(env.lookupVariable(Symbols.m124994).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                                                 .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                           .crossCons(env.lookupVariable(Symbols.z1124983).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
	    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result;
        
  }
  
  /// <summary>
  /// Result for case 0: the EmptyString atom from FormPropertyAtoms, returned without reading env
  /// or globals.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)FormPropertyAtoms.EmptyString;
  }
	/// <summary>
	/// Dispatch target for the GenericInternalFunction objects built in EvaluateWithSolutions and
	/// ReduceCondition. state holds the env at index 0 and the globals at index 1, both captured
	/// when the function was built. Label 1 goes to ReduceCondition and label 0 to
	/// ShortCircuitFalse; any other label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
	  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
	  
	  switch (label){
      case (int)1:
        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ReduceCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      case (int)0:
        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ShortCircuitFalse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      }
	  return result;
	}

	
}
}
