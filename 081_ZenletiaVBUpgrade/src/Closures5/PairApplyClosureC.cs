/*
 * Three closure classes each pick one of four bodies by an integer id, and every body calls the
 * procedure bound to ProcedureVariable in the closure's environment with a fixed two-element list.
 * A call to apply with an empty argument list extends the captured environment by the head of
 * PairFrame.nil and runs the chosen body. A non-empty list skips the body, and the result comes
 * from exp instead. Each body builds its argument list once and stores it in a static
 * AtomConstants slot, so later calls from any instance share that same Compound. getcopy binds a
 * new instance to another environment and keeps the id.
 */
namespace Zenletia.VBUpgrade.Closures5 {
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  
  /// <summary>
  /// Ids 0 to 3 select bodies that pass Integer232Atom through Integer235Atom, in that order, as
  /// the second list element.
  /// </summary>
  [System.Serializable()]
  public class PairApplyClosureC : ClosureAtom {
    /// <summary>
    /// Only 0 through 3 are handled; any other value makes apply return null without calling a body
    /// or throwing.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is neither stored nor read; only the id and the environment passed to
    /// the base constructor are kept.
    /// </summary>
    public PairApplyClosureC(int cid, Environment env, Globals globals)
      : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Only an empty argument list runs a body. For example, closureid 1 with args Compound.nil
    /// calls ApplyOperatorOne and returns whatever the looked-up procedure returns. Any other args
    /// sets e to the empty stream, so the check after the dispatch builds the result from exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable e = null;
      if (closureid == 3) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          // The head of PairFrame.nil is cast through object to Frame, so a head that is not a
          // Frame throws InvalidCastException before the body runs. The body resolves its
          // procedure in this extended environment, not in the captured one.
          result = ApplyOperatorThree(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          // A non-empty argument list is marked here, and result stays null until the fallback
          // below sets it.
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 2) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorTwo(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 1) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorOne(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 0) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorZero(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      // This is reached when args was non-empty for a handled id. A nil symbol becomes the empty
      // stream, any other symbol is returned unchanged, and every other kind of exp throws
      // OutOfTheLanguageException.
      if (e == KStream.theEmptyStream) {
        if (exp == SymbolTable4.NilSymbol) {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) {
          result = exp;
        }
        else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        
      }
      // Null when closureid is outside 0 to 3.
      return result;
    }
    
    /// <summary>
    /// The copy keeps closureid but is bound to env. Passing null for globals has no effect because
    /// the constructor ignores that argument.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new PairApplyClosureC(closureid, env, null);
    }
    
    /// <summary>
    /// Resolves ProcedureVariable in the extended environment and applies it to the list
    /// (EmptyStringAtom Integer235Atom) with a null exp. The callee's result is returned directly.
    /// </summary>
    public Flowable ApplyOperatorThree(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // The static slot is filled lazily on first use. After that, every call from any
      // PairApplyClosureC instance passes this same Compound object rather than a fresh list.
      if (AtomConstants.CompoundSlot15471 != null)
        a1 = AtomConstants.CompoundSlot15471;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer235Atom, Compound.nil));
        AtomConstants.CompoundSlot15471 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    /// <summary>
    /// Same lookup-and-apply pattern as ApplyOperatorThree, reached for closureid 2, with
    /// CompoundSlot5464 caching (EmptyStringAtom Integer234Atom).
    /// </summary>
    public Flowable ApplyOperatorTwo(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      if (AtomConstants.CompoundSlot5464 != null)
        a1 = AtomConstants.CompoundSlot5464;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer234Atom, Compound.nil));
        AtomConstants.CompoundSlot5464 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    /// <summary>
    /// Reached for closureid 1; caches (EmptyStringAtom Integer233Atom) in CompoundSlot15459 before
    /// applying the bound procedure.
    /// </summary>
    public Flowable ApplyOperatorOne(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      if (AtomConstants.CompoundSlot15459 != null)
        a1 = AtomConstants.CompoundSlot15459;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer233Atom, Compound.nil));
        AtomConstants.CompoundSlot15459 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    /// <summary>
    /// Reached for closureid 0; caches (EmptyStringAtom Integer232Atom) in CompoundSlot5454 before
    /// applying the bound procedure.
    /// </summary>
    public Flowable ApplyOperatorZero(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      if (AtomConstants.CompoundSlot5454 != null)
        a1 = AtomConstants.CompoundSlot5454;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer232Atom, Compound.nil));
        AtomConstants.CompoundSlot5454 = a1;
      }
      return f1.apply(a1, null, globals);
    }
  }
  
  /// <summary>
  /// Uses the same dispatch and fallback as PairApplyClosureC, but its bodies pass Integer240Atom
  /// through Integer243Atom for ids 0 to 3, each list cached in its own AtomConstants slot.
  /// </summary>
  [System.Serializable()]
  public class PairApplyClosureA : ClosureAtom {
    public int closureid = 0;
    public PairApplyClosureA(int cid, Environment env, Globals globals)
      : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// With an empty args list, closureid 3 runs ApplyOperatorThree, which applies
    /// ProcedureVariable to (EmptyStringAtom Integer243Atom).
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable e = null;
      if (closureid == 3) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorThree(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 2) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorTwo(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 1) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorOne(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 0) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorZero(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      // For non-empty args, a nil symbol yields the empty stream, another symbol is echoed back,
      // and anything else throws.
      if (e == KStream.theEmptyStream) {
        if (exp == SymbolTable4.NilSymbol) {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) {
          result = exp;
        }
        else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        
      }
      return result;
    }
    
    /// <summary>
    /// Keeps closureid and rebinds the copy to env; globals is ignored by the constructor.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new PairApplyClosureA(closureid, env, null);
    }
    
    public Flowable ApplyOperatorThree(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Once CompoundSlot15515 is set, the same list object is reused by every PairApplyClosureA
      // with closureid 3.
      if (AtomConstants.CompoundSlot15515 != null)
        a1 = AtomConstants.CompoundSlot15515;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer243Atom, Compound.nil));
        AtomConstants.CompoundSlot15515 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    public Flowable ApplyOperatorTwo(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer242Atom) for closureid 2.
      if (AtomConstants.CompoundSlot5508 != null)
        a1 = AtomConstants.CompoundSlot5508;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer242Atom, Compound.nil));
        AtomConstants.CompoundSlot5508 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    public Flowable ApplyOperatorOne(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer241Atom) for closureid 1.
      if (AtomConstants.CompoundSlot15503 != null)
        a1 = AtomConstants.CompoundSlot15503;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer241Atom, Compound.nil));
        AtomConstants.CompoundSlot15503 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    public Flowable ApplyOperatorZero(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer240Atom) for closureid 0.
      if (AtomConstants.CompoundSlot5498 != null)
        a1 = AtomConstants.CompoundSlot5498;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer240Atom, Compound.nil));
        AtomConstants.CompoundSlot5498 = a1;
      }
      return f1.apply(a1, null, globals);
    }
  }
  
  /// <summary>
  /// Uses the same dispatch and fallback as the two classes above, with Integer236Atom through
  /// Integer239Atom for ids 0 to 3.
  /// </summary>
  [System.Serializable()]
  public class PairApplyClosureB : ClosureAtom {
    public int closureid = 0;
    public PairApplyClosureB(int cid, Environment env, Globals globals)
      : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// For example, closureid 2 with args Compound.nil calls ApplyOperatorTwo, which applies
    /// ProcedureVariable to (EmptyStringAtom Integer238Atom).
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable e = null;
      if (closureid == 3) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorThree(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 2) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorTwo(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 1) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorOne(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      else if (closureid == 0) {
        if (args == Compound.nil) {
          e = PairFrame.nil;
          result = ApplyOperatorZero(env.adjoin((Frame)(object)e.getHead()), globals);
        }
        else {
          e = KStream.theEmptyStream;
        }
      }
      // For non-empty args, the result is the empty stream for a nil symbol or exp itself for any
      // other symbol; other values throw OutOfTheLanguageException.
      if (e == KStream.theEmptyStream) {
        if (exp == SymbolTable4.NilSymbol) {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) {
          result = exp;
        }
        else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        
      }
      return result;
    }
    
    /// <summary>
    /// The copy shares the id but not the environment; globals is passed as null and never read.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new PairApplyClosureB(closureid, env, null);
    }
    
    public Flowable ApplyOperatorThree(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer239Atom) for closureid 3.
      if (AtomConstants.CompoundSlot15493 != null)
        a1 = AtomConstants.CompoundSlot15493;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer239Atom, Compound.nil));
        AtomConstants.CompoundSlot15493 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    public Flowable ApplyOperatorTwo(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer238Atom) for closureid 2.
      if (AtomConstants.CompoundSlot5486 != null)
        a1 = AtomConstants.CompoundSlot5486;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer238Atom, Compound.nil));
        AtomConstants.CompoundSlot5486 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    public Flowable ApplyOperatorOne(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // Lazily builds and caches (EmptyStringAtom Integer237Atom) for closureid 1.
      if (AtomConstants.CompoundSlot15481 != null)
        a1 = AtomConstants.CompoundSlot15481;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer237Atom, Compound.nil));
        AtomConstants.CompoundSlot15481 = a1;
      }
      return f1.apply(a1, null, globals);
    }
    
    /// <summary>
    /// Reached for closureid 0; resolves ProcedureVariable in the extended environment and applies
    /// it with a null exp.
    /// </summary>
    public Flowable ApplyOperatorZero(Environment env, Globals globals) {
      Flowable f1 = (env.lookupVariable(SymbolTable4.ProcedureVariable));
      Compound a1;
      // The first call stores (EmptyStringAtom Integer236Atom) in CompoundSlot5476, and later
      // calls reuse that list.
      if (AtomConstants.CompoundSlot5476 != null)
        a1 = AtomConstants.CompoundSlot5476;
      else {
        a1 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer236Atom, Compound.nil));
        AtomConstants.CompoundSlot5476 = a1;
      }
      return f1.apply(a1, null, globals);
    }
  }
}
