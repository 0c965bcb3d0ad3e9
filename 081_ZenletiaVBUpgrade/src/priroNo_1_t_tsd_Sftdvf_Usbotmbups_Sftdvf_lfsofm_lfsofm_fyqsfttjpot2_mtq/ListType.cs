/*
 * Five type constructors and five closure classes for the Kablok runtime, all built on one
 * repeated pattern. Creating a type constructor binds it in the given environment under its
 * expression-type symbol, and its static Define method also binds it under the caller's functor.
 * Its execbody installs two closures, with ids 0 and 1, as the ExpressionTypeSymbol and
 * ResToSymbol methods, but only while the environment is not yet initialized. Each closure,
 * applied to empty arguments, looks up a symbol in its environment at call time and applies the
 * value found. With any other arguments it returns the empty stream, returns exp itself, or
 * throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
#region ListType/DefineListType prelude

    using System;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
#endregion

    /// <summary>
    /// Type constructor named by NullStringSymbol, with type StringExpressionSymbol. Its methods
    /// are EndClosure instances rather than one of the closure classes below.
    /// </summary>
    [Serializable]
    public class ListType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The object ends up bound twice: under StringExpressionSymbol by the constructor, then
        /// under functor here. The result is whatever defineVariable returns for the functor
        /// binding.
        /// </summary>
        static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListType(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ListType(env, globals));
        }
        /// <summary>
        /// The IsInitialized guard keeps the two methods from being defined again when execbody
        /// runs on an environment that already has them.
        /// </summary>
        public override void execbody(Environment env, Globals globals) { /*ListType.execbody*/;
            if (!(env.IsInitialized())) {
                // Id 0 goes with ExpressionTypeSymbol and id 1 with ResToSymbol; the closure
                // classes below use the same id-to-symbol pairing.
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new EndClosure(0,env,globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new EndClosure(1,env,globals));
            }
        }

        /// <summary>
        /// Matching accepts only the empty compound. A success is the empty PairFrame, with no
        /// bindings, and a failure is KStream.theEmptyStream, so callers tell them apart by which
        /// of the two is returned.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) { /*ListType.match*/;
             Frame locals = PairFrame.nil;
            if (exp == Compound.nil)
                return locals;

            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The base constructor receives NullStringSymbol, while the type field and the extra
        /// binding use StringExpressionSymbol.
        /// </summary>
        public ListType(Environment e, Globals g) : base(ReservedSymbols.NullStringSymbol) { /*ListType.ListType*/
        env = e;
        globals = g;         type = ReservedSymbols.StringExpressionSymbol;
        // The new object registers itself in e before DefineListType binds the functor, so both
        // symbols refer to the same instance.
        e.defineVariable(ReservedSymbols.StringExpressionSymbol, this);
        }
    };

    /// <summary>
    /// Closure installed by VectorType. Id 1 looks up NullBooleanArrowSymbol and id 0 looks up
    /// BooleanSymbol.
    /// </summary>
    [Serializable]
    public class ListMethodClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The symbol is resolved in the environment passed in, when the closure is applied and not
        /// when it is created, so it only has to be bound by then. The value is applied to empty
        /// arguments with a null exp.
        /// </summary>
        public Flowable CallFirst(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.NullBooleanArrowSymbol).apply(Compound.nil, null, globals);
        }
        public Flowable CallSecond(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.BooleanSymbol).apply(Compound.nil, null, globals);
        }
  /// <summary>
  /// Chooses the branch in apply: 1 runs CallFirst, 0 runs CallSecond. Any other value matches no
  /// case, so stream and result both stay null and apply returns null.
  /// </summary>
  public int closureid = 0;
  public ListMethodClosure(int cid, Environment env, Globals globals) : base(env) {
  closureid=cid;
  }
  /// <summary>
  /// Each case branches on whether args is the empty compound. If it is, result is the looked-up
  /// value's result and stream stays null, so the tail check is skipped. Otherwise stream becomes
  /// the empty stream and the tail decides the result from exp.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    {
      Flowable result = null;
      // Null here means a call was made; only the non-empty-argument path sets this to the empty
      // stream.
      Flowable stream=null;
      bool _ev_ = false;
      switch (closureid) {
        case 1 : /*ListMethodClosure.apply*/ 
          // Compares args with Compound.nil. Only the empty argument list leads to the lookup and
          // call.
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                // The lookup runs in the closure's own captured environment, adjoined with the
                // head of the empty PairFrame.
                result = CallFirst(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                // Marks that no call was made, so the check on exp below decides what is returned.
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
        case 0 : /*ListMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallSecond(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
      } 
    // Reached with stream equal to the empty stream only when args was not empty. Example:
    // closureid 0, a non-empty args and exp being some SymbolAtom s skip CallSecond, fail the
    // CallXOperatorSymbol test and return s.
    _ev_ = stream == KStream.theEmptyStream;
      if (_ev_) { /*then*/
        // Compares exp with CallXOperatorSymbol. This test comes before the SymbolAtom test, so
        // that symbol yields the empty stream instead of being returned as itself.
        _ev_ = exp == ReservedSymbols.CallXOperatorSymbol;
          if (_ev_) { /*then*/
            result = KStream.theEmptyStream;
          } 
          else { /*else*/ 
            // Any other SymbolAtom is passed back unchanged as the result.
            _ev_ = exp is SymbolAtom;
            if (_ev_) { /*then*/ 
              result = exp; 
            } 
            else { /*else*/ 
              // Every exp that is neither CallXOperatorSymbol nor a SymbolAtom ends here,
              // including a null exp, because the is test fails on null.
              throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
            } /*end if*/
          } /*end if*/
      } /*end if*/
    // Holds the looked-up value's result, the empty stream, exp itself, or null for an unmatched
    // closureid.
    return result;
    }
  }
/// <summary>
/// The copy keeps the same closureid, so it runs the same branch, but is bound to the environment
/// given here.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new ListMethodClosure(closureid,env,null);
}
    };
  

    /// <summary>
    /// Same shape as ListType, with base NullBooleanSymbol and type LogicExpressionSymbol. The
    /// constructor binds LogicExpressionSymbol before DefineVectorType binds the functor.
    /// </summary>
    [Serializable]
    public class VectorType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineVectorType(SymbolAtom functor, Environment env, Globals globals) { /*VectorType.DefineVectorType*/
            return env.defineVariable(functor, new VectorType(env, globals));
        }
        public override void execbody(Environment env, Globals globals) { /*VectorType.execbody*/;
            if (!(env.IsInitialized())) {
                // VectorType's methods are ListMethodClosure instances. Through
                // ExpressionTypeSymbol, id 0 resolves BooleanSymbol; through ResToSymbol, id 1
                // resolves NullBooleanArrowSymbol.
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new ListMethodClosure(0,env,globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new ListMethodClosure(1,env,globals));
            }
        }

        /// <summary>
        /// As in ListType: the empty frame for the empty compound, the empty stream for anything
        /// else.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) { /*VectorType.match*/;
             Frame locals = PairFrame.nil;
            if (exp == Compound.nil)
                return locals;

            else return KStream.theEmptyStream;
        }
        public VectorType(Environment e, Globals g) : base(ReservedSymbols.NullBooleanSymbol) { /*VectorType.VectorType*/
        env = e;
        globals = g;         type = ReservedSymbols.LogicExpressionSymbol;
        e.defineVariable(ReservedSymbols.LogicExpressionSymbol, this);
        }
    };

    /// <summary>
    /// Closure installed by StringType, with the same apply logic as ListMethodClosure. Id 1 looks
    /// up NullSmallIntArrowSymbol and id 0 looks up SmallIntSymbol.
    /// </summary>
    [Serializable]
    public class VectorMethodClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Flowable CallFirst(Environment env, Globals globals) {
            // The lookup runs when the closure is applied, so NullSmallIntArrowSymbol has to be
            // bound in that environment by then.
            return env.lookupVariable(ReservedSymbols.NullSmallIntArrowSymbol).apply(Compound.nil, null, globals);
        }
        public Flowable CallSecond(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.SmallIntSymbol).apply(Compound.nil, null, globals);
        }
  public int closureid = 0;
  public VectorMethodClosure(int cid, Environment env, Globals globals) : base(env) {
  closureid=cid;
  }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    {
      Flowable result = null;
      Flowable stream=null;
      bool _ev_ = false;
      switch (closureid) {
        case 1 : /*VectorMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallFirst(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
        case 0 : /*VectorMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallSecond(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
      } 

    // Reached as the empty stream only after non-empty arguments. exp then decides the outcome:
    // CallXOperatorSymbol gives the empty stream, a SymbolAtom is returned, and anything else
    // throws.
    _ev_ = stream == KStream.theEmptyStream;
      if (_ev_) { /*then*/
        _ev_ = exp == ReservedSymbols.CallXOperatorSymbol;
          if (_ev_) { /*then*/
            result = KStream.theEmptyStream;
          } 
          else { /*else*/ 
            _ev_ = exp is SymbolAtom;
            if (_ev_) { /*then*/ 
              result = exp; 
            } 
            else { /*else*/ 
              throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
            } /*end if*/
          } /*end if*/
      } /*end if*/
    return result;
    }
  }
/// <summary>
/// The copy keeps closureid and takes the supplied environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new VectorMethodClosure(closureid,env,null);
}
    };
  

    /// <summary>
    /// Base NullSmallIntSymbol and type SmallIntExpressionSymbol. Construction binds
    /// SmallIntExpressionSymbol to the new object.
    /// </summary>
    [Serializable]
    public class StringType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineStringType(SymbolAtom functor, Environment env, Globals globals) { /*StringType.DefineStringType*/
            return env.defineVariable(functor, new StringType(env, globals));
        }
        public override void execbody(Environment env, Globals globals) { /*StringType.execbody*/;
            if (!(env.IsInitialized())) {
                // StringType's methods are VectorMethodClosure instances: id 0 under
                // ExpressionTypeSymbol and id 1 under ResToSymbol.
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new VectorMethodClosure(0,env,globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new VectorMethodClosure(1,env,globals));
            }
        }

        /// <summary>
        /// Only Compound.nil matches, giving the empty frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) { /*StringType.match*/;
             Frame locals = PairFrame.nil;
            if (exp == Compound.nil)
                return locals;

            else return KStream.theEmptyStream;
        }
        public StringType(Environment e, Globals g) : base(ReservedSymbols.NullSmallIntSymbol) { /*StringType.StringType*/
        env = e;
        globals = g;         type = ReservedSymbols.SmallIntExpressionSymbol;
        e.defineVariable(ReservedSymbols.SmallIntExpressionSymbol, this);
        }
    };

    /// <summary>
    /// Closure installed by NumberType. Id 1 looks up NullIntervalArrowSymbol and id 0 looks up
    /// IntervalSymbol, each applied to empty arguments.
    /// </summary>
    [Serializable]
    public class StringMethodClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Flowable CallFirst(Environment env, Globals globals) {
            // Resolved in the adjoined environment built in apply at call time.
            return env.lookupVariable(ReservedSymbols.NullIntervalArrowSymbol).apply(Compound.nil, null, globals);
        }
        public Flowable CallSecond(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.IntervalSymbol).apply(Compound.nil, null, globals);
        }
  public int closureid = 0;
  public StringMethodClosure(int cid, Environment env, Globals globals) : base(env) {
  closureid=cid;
  }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    {
      Flowable result = null;
      Flowable stream=null;
      bool _ev_ = false;
      switch (closureid) {
        case 1 : /*StringMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallFirst(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
        case 0 : /*StringMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallSecond(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
      } 

    // For non-empty arguments, exp decides the result in the same three-way order:
    // CallXOperatorSymbol, then SymbolAtom, then the exception.
    _ev_ = stream == KStream.theEmptyStream;
      if (_ev_) { /*then*/
        _ev_ = exp == ReservedSymbols.CallXOperatorSymbol;
          if (_ev_) { /*then*/
            result = KStream.theEmptyStream;
          } 
          else { /*else*/ 
            _ev_ = exp is SymbolAtom;
            if (_ev_) { /*then*/ 
              result = exp; 
            } 
            else { /*else*/ 
              throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
            } /*end if*/
          } /*end if*/
      } /*end if*/
    return result;
    }
  }
/// <summary>
/// The copy keeps closureid and takes the supplied environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new StringMethodClosure(closureid,env,null);
}
    };
  

    /// <summary>
    /// Base NullIntervalSymbol and type IntervalExpressionSymbol. Construction binds
    /// IntervalExpressionSymbol to the new object.
    /// </summary>
    [Serializable]
    public class NumberType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNumberType(SymbolAtom functor, Environment env, Globals globals) { /*NumberType.DefineNumberType*/
            return env.defineVariable(functor, new NumberType(env, globals));
        }
        public override void execbody(Environment env, Globals globals) { /*NumberType.execbody*/;
            if (!(env.IsInitialized())) {
                // NumberType's methods are StringMethodClosure instances, so ExpressionTypeSymbol
                // leads to IntervalSymbol and ResToSymbol leads to NullIntervalArrowSymbol.
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new StringMethodClosure(0,env,globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new StringMethodClosure(1,env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) { /*NumberType.match*/;
             Frame locals = PairFrame.nil;
            if (exp == Compound.nil)
                return locals;

            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The binding under IntervalExpressionSymbol happens during construction, before
        /// DefineNumberType adds the functor binding.
        /// </summary>
        public NumberType(Environment e, Globals g) : base(ReservedSymbols.NullIntervalSymbol) { /*NumberType.NumberType*/
        env = e;
        globals = g;         type = ReservedSymbols.IntervalExpressionSymbol;
        e.defineVariable(ReservedSymbols.IntervalExpressionSymbol, this);
        }
    };

    /// <summary>
    /// Closure installed by BooleanType. Id 1 looks up NullIntegerArrowSymbol and id 0 looks up
    /// IntegerSymbol.
    /// </summary>
    [Serializable]
    public class NumberMethodClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Flowable CallFirst(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.NullIntegerArrowSymbol).apply(Compound.nil, null, globals);
        }
        public Flowable CallSecond(Environment env, Globals globals) {
            // IntegerSymbol has to be bound in the environment when the closure is applied.
            return env.lookupVariable(ReservedSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
        }
  public int closureid = 0;
  public NumberMethodClosure(int cid, Environment env, Globals globals) : base(env) {
  closureid=cid;
  }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    {
      Flowable result = null;
      Flowable stream=null;
      bool _ev_ = false;
      switch (closureid) {
        case 1 : /*NumberMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallFirst(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
        case 0 : /*NumberMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallSecond(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
      } 

    // The exp check runs only after non-empty arguments; after a successful call stream is still
    // null.
    _ev_ = stream == KStream.theEmptyStream;
      if (_ev_) { /*then*/
        _ev_ = exp == ReservedSymbols.CallXOperatorSymbol;
          if (_ev_) { /*then*/
            result = KStream.theEmptyStream;
          } 
          else { /*else*/ 
            _ev_ = exp is SymbolAtom;
            if (_ev_) { /*then*/ 
              result = exp; 
            } 
            else { /*else*/ 
              throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
            } /*end if*/
          } /*end if*/
      } /*end if*/
    return result;
    }
  }
/// <summary>
/// The copy keeps closureid and takes the supplied environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new NumberMethodClosure(closureid,env,null);
}
    };
  

    /// <summary>
    /// Base NullIntegerSymbol and type IntegerExpressionSymbol. Construction binds
    /// IntegerExpressionSymbol to the new object.
    /// </summary>
    [Serializable]
    public class BooleanType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBooleanType(SymbolAtom functor, Environment env, Globals globals) { /*BooleanType.DefineBooleanType*/
            return env.defineVariable(functor, new BooleanType(env, globals));
        }
        public override void execbody(Environment env, Globals globals) { /*BooleanType.execbody*/;
            if (!(env.IsInitialized())) {
                // BooleanType's methods are NumberMethodClosure instances: id 0 leads to
                // IntegerSymbol and id 1 leads to NullIntegerArrowSymbol.
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new NumberMethodClosure(0,env,globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new NumberMethodClosure(1,env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) { /*BooleanType.match*/;
             Frame locals = PairFrame.nil;
            if (exp == Compound.nil)
                return locals;

            else return KStream.theEmptyStream;
        }
        public BooleanType(Environment e, Globals g) : base(ReservedSymbols.NullIntegerSymbol) { /*BooleanType.BooleanType*/
        env = e;
        globals = g;         type = ReservedSymbols.IntegerExpressionSymbol;
        e.defineVariable(ReservedSymbols.IntegerExpressionSymbol, this);
        }
    };

    /// <summary>
    /// Same apply logic as the other closures. Id 1 looks up NullDecimalArrowSymbol and id 0 looks
    /// up DecimalSymbol; none of the type constructors here installs this class.
    /// </summary>
    [Serializable]
    public class BooleanMethodClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public Flowable CallFirst(Environment env, Globals globals) {
            // The lookup happens at call time in the adjoined environment, and the value found is
            // applied to empty arguments with a null exp.
            return env.lookupVariable(ReservedSymbols.NullDecimalArrowSymbol).apply(Compound.nil, null, globals);
        }
        public Flowable CallSecond(Environment env, Globals globals) {
            return env.lookupVariable(ReservedSymbols.DecimalSymbol).apply(Compound.nil, null, globals);
        }
  public int closureid = 0;
  public BooleanMethodClosure(int cid, Environment env, Globals globals) : base(env) {
  closureid=cid;
  }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    {
      Flowable result = null;
      Flowable stream=null;
      bool _ev_ = false;
      switch (closureid) {
        case 1 : /*BooleanMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallFirst(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
        case 0 : /*BooleanMethodClosure.apply*/ 
          _ev_ = args == Compound.nil;
            if (_ev_) { /*then*/
              {
                Frame locals = PairFrame.nil;
                result = CallSecond(env.adjoin(locals.getHead()),globals);
              }
            } 
            else { /*else*/ 
               { 
                stream = KStream.theEmptyStream;
              }
            } /*end if*/ break;
      } 

    // Only non-empty arguments get here as the empty stream, and then exp alone decides the
    // result.
    _ev_ = stream == KStream.theEmptyStream;
      if (_ev_) { /*then*/
        _ev_ = exp == ReservedSymbols.CallXOperatorSymbol;
          if (_ev_) { /*then*/
            result = KStream.theEmptyStream;
          } 
          else { /*else*/ 
            _ev_ = exp is SymbolAtom;
            if (_ev_) { /*then*/ 
              result = exp; 
            } 
            else { /*else*/ 
              throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
            } /*end if*/
          } /*end if*/
      } /*end if*/
    return result;
    }
  }
/// <summary>
/// The copy keeps closureid and takes the supplied environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new BooleanMethodClosure(closureid,env,null);
}
    };
  
}
