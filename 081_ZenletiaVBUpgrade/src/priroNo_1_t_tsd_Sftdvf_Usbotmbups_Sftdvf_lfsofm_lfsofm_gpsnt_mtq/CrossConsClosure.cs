/*
 * Defines type constructors that check the shape of an argument list and bind its elements to
 * named symbols, and closures that turn those bindings into a call on another function. Each type
 * constructor's match returns a frame of bindings on success or KStream.theEmptyStream on failure.
 * Its execbody installs a handler under ResTo when the environment is not yet initialized.
 * CrossConsClosure, CrossAppendClosure and TripleAppendClosure bind their whole argument list as a
 * segment under Object, adjoin that frame to their environment, then pass a rebuilt list to the
 * function bound under an arrow symbol. Their call method writes the static
 * InternalFunction.addjoinresult on every invocation, so that field is state shared by all of
 * them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
  /// <summary>
  /// Matches a one-element list whose element has type RBool and binds that element under NoEntry;
  /// its ResTo handler is an IndexedCrossClosure with id 0.
  /// </summary>
  [System.Serializable]
  public class UnaryTypeConstructor : TypeConstructor
  {
    /// <summary>
    /// Binds functor to a new instance, and the instance's constructor also defines
    /// RPropDeclaration in the same environment, so one call leaves two names bound to the same
    /// object.
    /// </summary>
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new UnaryTypeConstructor(env, globals));
    }
    /// <summary>
    /// The base receives I4glFrmFldNoentry while type is set to RPropDeclaration; the
    /// RPropDeclaration registration runs in the constructor body, so it happens even when the
    /// instance is built without Define.
    /// </summary>
    public UnaryTypeConstructor(Environment e, Globals g) : base(FormSymbols.I4glFrmFldNoentry) 
    {
      env = e;
      globals = g;
            type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
    public override void  execbody(Environment env, Globals globals)
    {
      // The IsInitialized check stops a repeated execbody from defining ResTo again in an
      // environment that has already been set up.
      if (!env.IsInitialized())
        env.defineMethod(FormSymbols.ResTo, new IndexedCrossClosure(0, env, globals));
    }
    /// <summary>
    /// Callers tell success from failure by comparing the result with KStream.theEmptyStream, not
    /// by checking for null.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      bool conditionResult;
      // True for an empty list or one with two or more elements, so only a one-element list goes
      // on: (x) passes, while () and (x y) fail.
      conditionResult = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if ( !conditionResult )
        {
          
          // The flag is inverted here: it ends up false when exp.car has type RBool, and that is
          // the case that binds.
          conditionResult = !AMHelper.isType( FormSymbols.RBool, exp.car , env, globals );
          // For a list (v) where v has type RBool, the returned frame holds NoEntry bound to v; a
          // v of any other type gives the empty stream.
          if ( !conditionResult ) 
        bindings = bindings.addBinding(new Binding( FormSymbols.NoEntry, exp.car));
 else 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	
          return bindings;
        }
      else 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
  }

  /// <summary>
  /// Installed under ResTo by HeadTypeConstructor; it combines the value bound to Command with its
  /// own argument list and applies the function bound to I4glFrmFldExternalEditorArrow.
  /// </summary>
  [System.Serializable]
  public class CrossConsClosure : ClosureAtom
  {
    /// <summary>
    /// Makes no shape check of its own: the whole argument list, empty or not, becomes one segment
    /// bound under Object.
    /// </summary>
    public Flowable ExpandSegments(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      return BindSegment( exp, exp, bindings, env, globals );
    }
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(FormSymbols.Object,new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Command, Object and the arrow function are all resolved through env, so the caller must pass
    /// an environment with Object adjoined. In this code only HeadTypeConstructor.match binds
    /// Command. The arrow function is applied with null as its exp.
    /// </summary>
    public Flowable ApplyCrossCons(Environment env, Globals globals)
    {
      return env.lookupVariable(FormSymbols.I4glFrmFldExternalEditorArrow).apply(env.lookupVariable(FormSymbols.Command).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Runs once per frame during the flatmap in apply, which creates the GenericInternalFunction
    /// with label 0 and a state array whose first element is the Globals cast here; any other label
    /// returns null.
    /// </summary>
    public override Flowable call(int label, object [] state, Sexp arg)
    {
      Flowable r = null;
      switch ( label )
        {
          case 0:
            {
          // The adjoined environment is stored in the static field before it is used, so that
          // field always holds the environment from the most recent call by any closure.
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
              r = ApplyCrossCons(InternalFunction.addjoinresult, (Globals) state[0]);
              break;
            }
        default: break;
          }
      return r;
    }
    /// <summary>
    /// Selects the body that apply runs; only id 0 has one, so any other id makes apply return
    /// null.
    /// </summary>
    public int closureid = 0;
    public CrossConsClosure(int cid, Environment env, Globals globals) : base(env) 
    {
      closureid = cid;
    }
    /// <summary>
    /// Example: with args (b c) and exp not CallxOperator, Object is bound to the segment (b c),
    /// that frame is adjoined to env, and the arrow function receives Command combined with the
    /// segment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable r = null;
      Flowable _bindings = null;
      switch (closureid) {
        case 0:
          {
            _bindings = ExpandSegments(args, env, globals);
                  if ( _bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      
                        // With CallxOperator the result is a stream built by mapping call(0, ...)
                        // over every frame; otherwise only the head frame is used and the arrow's
                        // result is returned as is.
                        if ( exp != FormSymbols.CallxOperator)
                          r = ApplyCrossCons(env.adjoin((Frame)_bindings.getHead()), globals);
 else 
                          r = _bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                       
                  }
                
            // Fallback when nothing is bound: CallxOperator yields the empty stream, a symbol exp
            // is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if ( _bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              
              if ( exp == FormSymbols.CallxOperator)
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 else 
              if ( exp is SymbolAtom)
                r = exp;
 else 
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
               
            }
                  
            break;
          }
        default: break;
      }
      return r;
    }
    /// <summary>
    /// The copy keeps closureid but takes the new environment; globals is passed as null because
    /// the constructor does not store it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new CrossConsClosure(closureid, env, null);
    }
  }
  
  /// <summary>
  /// Matches a one-element list and binds its element under Command. It installs a CrossConsClosure
  /// under ResTo, and that closure's ApplyCrossCons reads Command.
  /// </summary>
  [System.Serializable]
  public class HeadTypeConstructor : TypeConstructor
  {
    public static Flowable DefineHead(SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new HeadTypeConstructor(env, globals));
    }
    public HeadTypeConstructor(Environment e, Globals g) : base(FormSymbols.I4glFrmFldExternalEditor) 
    {
      env = e;
      globals = g;
            type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
    public override void  execbody(Environment env, Globals globals)
    {
      if (!env.IsInitialized())
        env.defineMethod(FormSymbols.ResTo, new CrossConsClosure(0, env, globals));
    }
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      bool conditionResult;
      // Same shape test as UnaryTypeConstructor, but with no type check, so (x) binds Command to x
      // whatever x is.
      conditionResult = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if ( !conditionResult )
        {
          bindings = bindings.addBinding(new Binding( FormSymbols.Command, exp.car));
          return bindings;
        }
      else 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
  }

  /// <summary>
  /// Built the same way as CrossConsClosure, but it reads ColNum and applies the function bound to
  /// FormFldColumnNumberArrow.
  /// </summary>
  [System.Serializable]
  public class CrossAppendClosure : ClosureAtom
  {
    public Flowable ExpandSegments(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      return BindSegment( exp, exp, bindings, env, globals );
    }
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(FormSymbols.Object,new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable ApplyCrossAppend(Environment env, Globals globals)
    {
      // ColNum goes in through crossCons and Object through crossAppend onto nil; the arrow
      // function is applied with null as its exp.
      return env.lookupVariable(FormSymbols.FormFldColumnNumberArrow).apply(env.lookupVariable(FormSymbols.ColNum).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil)), null, globals);
    }
    public override Flowable call(int label, object [] state, Sexp arg)
    {
      Flowable r = null;
      switch ( label )
        {
          case 0:
            {
          // Overwrites the same static field that CrossConsClosure.call writes.
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
              r = ApplyCrossAppend(InternalFunction.addjoinresult, (Globals) state[0]);
              break;
            }
        default: break;
          }
      return r;
    }
    public int closureid = 0;
    public CrossAppendClosure(int cid, Environment env, Globals globals) : base(env) 
    {
      closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable r = null;
      Flowable _bindings = null;
      switch (closureid) {
        case 0:
          {
            _bindings = ExpandSegments(args, env, globals);
                  if ( _bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      
                        if ( exp != FormSymbols.CallxOperator)
                          r = ApplyCrossAppend(env.adjoin((Frame)_bindings.getHead()), globals);
 else 
                          r = _bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                       
                  }
                
            // When nothing is bound, the same three-way fallback applies: the empty stream for
            // CallxOperator, the symbol itself, or an OutOfTheLanguageException.
            if ( _bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              
              if ( exp == FormSymbols.CallxOperator)
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 else 
              if ( exp is SymbolAtom)
                r = exp;
 else 
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
               
            }
                  
            break;
          }
        default: break;
      }
      return r;
    }
    public override ClosureAtom getcopy(Environment env)
    {
      return new CrossAppendClosure(closureid, env, null);
    }
  }
  
  /// <summary>
  /// Matches a one-element list and binds its element under ColNum. It installs a
  /// CrossAppendClosure, which reads ColNum.
  /// </summary>
  [System.Serializable]
  public class TailTypeConstructor2 : TypeConstructor
  {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new TailTypeConstructor2(env, globals));
    }
    public TailTypeConstructor2(Environment e, Globals g) : base(FormSymbols.FormFldColumnNumber) 
    {
      env = e;
      globals = g;
            type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
    public override void  execbody(Environment env, Globals globals)
    {
      if (!env.IsInitialized())
        env.defineMethod(FormSymbols.ResTo, new CrossAppendClosure(0, env, globals));
    }
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      bool conditionResult;
      conditionResult = (exp == Compound.nil) || (exp.cdr != Compound.nil);
      if ( !conditionResult )
        {
          bindings = bindings.addBinding(new Binding( FormSymbols.ColNum, exp.car));
          return bindings;
        }
      else 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
  }

  /// <summary>
  /// Accepts only an empty argument list. X, Y, W and H come from the environment rather than from
  /// the arguments.
  /// </summary>
  [System.Serializable]
  public class QuadClosure : ClosureAtom
  {
    public Flowable ApplyQuad(Environment env, Globals globals)
    {
      // The crossCons calls nest X, Y, W, H onto nil, so the element order matches the order in
      // which QuadTypeConstructor.match binds them.
      return env.lookupVariable(FormSymbols.FormGridCellPosArrow).apply(env.lookupVariable(FormSymbols.X).crossCons(env.lookupVariable(FormSymbols.Y).crossCons(env.lookupVariable(FormSymbols.W).crossCons(env.lookupVariable(FormSymbols.H).crossCons(Compound.nil)))), null, globals);
    }
    public int closureid = 0;
    public QuadClosure(int cid, Environment env, Globals globals) : base(env) 
    {
      closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable r = null;
      Flowable _bindings = null;
      switch (closureid) {
        case 0:
          {
            bool conditionResult;
            // Example: apply(Compound.nil, ...) reaches ApplyQuad, while apply((1), ...) sets the
            // empty stream and leaves the result to the fallback below.
            conditionResult = args == Compound.nil;
                  if ( conditionResult )
                    {
                      _bindings = PairFrame.nil;
          // On success the arrow's result is returned directly, even when exp is CallxOperator; no
          // stream is built here.
          r = ApplyQuad(env.adjoin((Frame) _bindings.getHead()), globals);
                  }
                  else 
              _bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
            if ( _bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              
              if ( exp == FormSymbols.CallxOperator)
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 else 
              if ( exp is SymbolAtom)
                r = exp;
 else 
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
               
            }
                  
            break;
          }
        default: break;
      }
      return r;
    }
    public override ClosureAtom getcopy(Environment env)
    {
      return new QuadClosure(closureid, env, null);
    }
  }
  
  /// <summary>
  /// Matches a list of exactly four elements and binds them in order: (10 20 30 40) gives X=10,
  /// Y=20, W=30, H=40. Any other length yields the empty stream.
  /// </summary>
  [System.Serializable]
  public class QuadTypeConstructor : TypeConstructor
  {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
    {
      return env.defineVariable(functor, new QuadTypeConstructor(env, globals));
    }
    public QuadTypeConstructor(Environment e, Globals g) : base(FormSymbols.FormGridCellPos) 
    {
      env = e;
      globals = g;
            type = FormSymbols.RPropDeclaration;
      e.defineVariable(FormSymbols.RPropDeclaration, this);
    }
    public override void  execbody(Environment env, Globals globals)
    {
      if (!env.IsInitialized())
        env.defineMethod(FormSymbols.ResTo, new QuadClosure(0, env, globals));
    }
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      bool conditionResult;
      // The length is checked before any car is read, so the four cdr steps never run past the end
      // of the list.
      conditionResult = exp.Length() == 4;
      if ( conditionResult )
 {
        bindings = bindings.addBinding(new Binding( FormSymbols.X, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Binding( FormSymbols.Y, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Binding( FormSymbols.W, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Binding( FormSymbols.H, exp.car));
        exp = exp.cdr;
        return bindings;
 }
      else 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
  }

  /// <summary>
  /// Binds its whole argument list under Object and applies the function bound to
  /// FormGridColPositionsArrow. No type constructor in this code binds Colname or Positions, so
  /// their values come from whatever the closure's environment already holds.
  /// </summary>
  [System.Serializable]
  public class TripleAppendClosure : ClosureAtom
  {
    public Flowable ExpandSegments(Compound exp, Environment env, Globals globals)
    {
      Frame bindings = PairFrame.nil;
      return BindSegment( exp, exp, bindings, env, globals );
    }
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(FormSymbols.Object,new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable ApplyTripleAppend(Environment env, Globals globals)
    {
      // Colname goes in through crossCons, while Positions and Object both go through crossAppend,
      // the way Object, a SegmentAtom, is added in the other closures.
      return env.lookupVariable(FormSymbols.FormGridColPositionsArrow).apply(env.lookupVariable(FormSymbols.Colname).crossCons(env.lookupVariable(FormSymbols.Positions).crossAppend(env.lookupVariable(FormSymbols.Object).crossAppend(Compound.nil))), null, globals);
    }
    public override Flowable call(int label, object [] state, Sexp arg)
    {
      Flowable r = null;
      switch ( label )
        {
          case 0:
            {
          // Shares the static addjoinresult field with the other closures' call methods.
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
              r = ApplyTripleAppend(InternalFunction.addjoinresult, (Globals) state[0]);
              break;
            }
        default: break;
          }
      return r;
    }
    public int closureid = 0;
    public TripleAppendClosure(int cid, Environment env, Globals globals) : base(env) 
    {
      closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable r = null;
      Flowable _bindings = null;
      switch (closureid) {
        case 0:
          {
            _bindings = ExpandSegments(args, env, globals);
                  if ( _bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      
                        // As in the other segment closures, CallxOperator maps over every frame
                        // and any other exp uses only the head frame.
                        if ( exp != FormSymbols.CallxOperator)
                          r = ApplyTripleAppend(env.adjoin((Frame)_bindings.getHead()), globals);
 else 
                          r = _bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                       
                  }
                
            if ( _bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              
              if ( exp == FormSymbols.CallxOperator)
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 else 
              if ( exp is SymbolAtom)
                r = exp;
 else 
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
               
            }
                  
            break;
          }
        default: break;
      }
      return r;
    }
    public override ClosureAtom getcopy(Environment env)
    {
      return new TripleAppendClosure(closureid, env, null);
    }
  }
  
}
