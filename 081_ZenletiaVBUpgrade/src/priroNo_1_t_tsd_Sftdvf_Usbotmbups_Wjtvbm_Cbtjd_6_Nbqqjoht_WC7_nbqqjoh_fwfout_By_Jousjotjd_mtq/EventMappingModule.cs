/*
 * Defines a closure type whose numeric id selects one of three ways to handle a call with exactly
 * one argument, and a module that registers these closures in an environment. With id 1, the
 * argument is checked and split into a head, bound as functor, and a rest segment. The rest is
 * mapped through an id-2 closure, and the functor is evaluated and applied to the mapped
 * arguments. An id-2 closure calls back into whatever is bound to eval-depth-first, while id 0
 * only evaluates its argument. Each step carries its bindings forward in a frame, which is
 * adjoined to the closure's environment before the next lookup.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_nbqqjoh_fwfout_By_Jousjotjd_mtq {
  using Zenletia.Kablok.Runtime.evaluator.streams ;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
  using Zenletia.Kablok.Runtime.parser.sexpressions ;
  using Zenletia.Kablok.Runtime.matcher ;
  using Zenletia.Kablok.Runtime.evaluator.environments ;
  using Zenletia.Kablok.Runtime.evaluator ;
  using Zenletia.Kablok.Runtime.exceptions ;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
  using Zenletia.Kablok.Runtime.parser ;
  using Zenletia.Kablok.Runtime.utils ;

  /// <summary>
  /// A ClosureAtom whose behaviour depends on closureid rather than on separate subclasses, so
  /// every instance carries all three branches.
  /// </summary>
  [System.Serializable]
  public class VbEventMappingClosure : ClosureAtom {
    /// <summary>
    /// Accepts only a list of exactly one element. If args is nil or has a second element, the
    /// condition fails and the empty stream is returned, which apply treats as no match.
    /// </summary>
    public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((((object)exp) == ((object)Compound.nil)) || (!(((object)exp.cdr) == ((object)Compound.nil))))) {
        return EvaluateThenFlatMap(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvaluateThenFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable seqS = null;
      seqS = EvaluateExpression(exp, cframe, env, globals);
      // Each frame from EvaluateExpression goes to call with label 0 and the state (exp, env,
      // globals), in the order that call casts them.
      return seqS.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
    }

    public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Adds the whole unsplit expression as original-structure next to the functor and rest
      // bindings; the frame itself serves as the returned stream.
      cframe = cframe.addBinding(new Binding(EventSymbols.OriginalStructureSymbol, exp));
      return cframe;
    }

    public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The checked expression replaces exp and is cast to Compound. A null from the check yields
      // the empty stream, so the call produces no frame.
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return BindFunctorAndArguments(((Compound)exp), cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Example: for (f a b), functor is bound to f and rest to a segment over (a b). Nil gives the
    /// empty stream because there is no head to bind.
    /// </summary>
    public Flowable BindFunctorAndArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((object)exp) != ((object)Compound.nil)) {
        cframe = cframe.addBinding(new Binding(EventSymbols.FunctorSymbol, exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      return BindRestSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // The segment runs from exp up to nil, so it covers every remaining element; for (f) it is
      // empty.
      return cframe = cframe.addBinding(new Binding(EventSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable ComputeMappedSegment(Environment env, Globals globals) {
      // new-rest is map-segment applied to a two-element list: a fresh id-2 closure over this
      // environment, and the rest segment. Forcing the define makes the value readable by the next
      // step.
      env.defineVariable(EventSymbols.NewRestSymbol, env.lookupVariable(EventSymbols.MapSegmentSymbol).apply(new VbEventMappingClosure(2, env, globals).crossCons(env.lookupVariable(EventSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      // eval is applied to (functor optimized-environment), and its result is then applied to
      // new-rest appended to nil. The value is stored as result and read straight back.
      env.defineVariable(EventSymbols.ResultSymbol, env.lookupVariable(EventSymbols.EvalSymbol).apply(env.lookupVariable(EventSymbols.FunctorSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(EventSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
      return env.lookupVariable(EventSymbols.ResultSymbol);
    }

    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((((object)exp) == ((object)Compound.nil)) || (!(((object)exp.cdr) == ((object)Compound.nil))))) {
        // Binds the sole argument as x in a fresh frame, under the same one-element rule as
        // ProcessFirstArgument.
        cframe = cframe.addBinding(new Binding(EventSymbols.XSymbol, exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ApplyDepthFirstEval(Environment env, Globals globals) {
      // Calls whatever is bound to eval-depth-first with the single argument x; this is how an
      // id-2 closure re-enters the mapping for each element it receives.
      return env.lookupVariable(EventSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(EventSymbols.XSymbol).crossCons(Compound.nil), null, globals);
    }

    public Flowable BindXArgument(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      // Same binding as BindFirstArgument, used by the id-0 branch.
      if (!((((object)exp) == ((object)Compound.nil)) || (!(((object)exp.cdr) == ((object)Compound.nil))))) {
        cframe = cframe.addBinding(new Binding(EventSymbols.XSymbol, exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ComputeResult(Environment env, Globals globals) {
      // Evaluates x against the optimized environment with eval and returns it through the result
      // binding, without splitting or mapping.
      env.defineVariable(EventSymbols.ResultSymbol, env.lookupVariable(EventSymbols.EvalSymbol).apply(env.lookupVariable(EventSymbols.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      return env.lookupVariable(EventSymbols.ResultSymbol);
    }

    /// <summary>
    /// Continuation entry for GenericInternalFunction. Label 0 receives state (exp, env, globals)
    /// with the frame as arg. Label 1 receives state (globals) with a stream whose head is the
    /// frame. Any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
        case 1: 
          // The adjoined environment is stored in the static InternalFunction.addjoinresult and
          // read back at once.
          InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
          result = ComputeMappedSegment(InternalFunction.addjoinresult, ((Globals)state[0]));
          break;
        case 0: 
          result = BindOriginalStructure(((Sexp)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
          break;
      }
      return result;
    }

    /// <summary>
    /// Selects the branch in apply: 0 evaluates x, 1 maps a compound expression, 2 forwards to
    /// eval-depth-first.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is not stored; only the id and the environment passed to the base class are kept,
    /// which is why getcopy can pass null.
    /// </summary>
    public VbEventMappingClosure(int cid, Environment env, Globals globals) : base(env) {
      this.closureid = cid;
    }

    /// <summary>
    /// Here exp serves as a marker rather than an expression to evaluate: callxoperator selects the
    /// stream form and the empty-match handling below.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable res = null;
      Flowable mRes = null;

      switch (this.closureid) {
        case 2: 
          mRes = BindFirstArgument(args, env, globals);
          if (!(mRes == KStream.theEmptyStream)) {
            res = ApplyDepthFirstEval(env.adjoin(((Frame)mRes.getHead())), globals);
          }
          break;
        case 1: 
          mRes = ProcessFirstArgument(args, env, globals);
          if (!(mRes == KStream.theEmptyStream)) {
            // Without the marker, only the first frame is used. With callxoperator, every frame in
            // mRes is mapped through call label 1, so all solutions are produced.
            if (!(((object)exp) == ((object)EventSymbols.CallXOperatorSymbol))) {
              res = ComputeMappedSegment(env.adjoin(((Frame)mRes.getHead())), globals);
            }
            else {
              res = mRes.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
            }
          }
          break;
        case 0: 
          mRes = BindXArgument(args, env, globals);
          if (!(mRes == KStream.theEmptyStream)) {
            res = ComputeResult(env.adjoin(((Frame)mRes.getHead())), globals);
          }
          break;
      }
      // On no match, callxoperator yields the empty stream, a SymbolAtom marker is returned as the
      // result itself, and any other exp, including null, raises OutOfTheLanguageException. For an
      // id other than 0, 1 or 2, mRes stays null and null is returned.
      if (mRes == KStream.theEmptyStream) {
        if (((object)exp) == ((object)EventSymbols.CallXOperatorSymbol)) {
          res = KStream.theEmptyStream;
        }
        else {
          if (exp is SymbolAtom) {
            res = exp;
          }
          else {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return res;
    }

    /// <summary>
    /// Produces a closure with the same id over a different environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new VbEventMappingClosure(this.closureid, env, null);
    }
  }

  /// <summary>
  /// Names used as variables and markers. apply compares exp with CallXOperatorSymbol by reference,
  /// so only the object held here matches.
  /// </summary>
  [System.Serializable]
  public class EventSymbols {
    public static SymbolAtom MappingTableSymbol = SymbolTable.getSymbol("*vbevents-mapping-table*");
    public static SymbolAtom IncludeValuesInTableSymbol = SymbolTable.getSymbol("include-values-in-table");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
    public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
  }

  /// <summary>
  /// A single shared string atom, bound to *deff-identation* by DefineCoreBindings.
  /// </summary>
  [System.Serializable]
  public class EmptyStrings {
    public static StringAtom EmptyString = new StringAtom("");
  }

  [System.Serializable]
  public class EventMappingModule : FileBase {
    /// <summary>
    /// DefineCoreBindings runs first; then include-values-in-table is applied to the value that env
    /// holds for *vbevents-mapping-table*. The method always returns 1.
    /// </summary>
    public int initialize(Environment env, Globals globals) {
      DefineCoreBindings(env, globals).forceAllSolutions();
      env.lookupVariable(EventSymbols.IncludeValuesInTableSymbol).apply(env.lookupVariable(EventSymbols.MappingTableSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
      return 1;
    }

    /// <summary>
    /// Binds the names this module adds, then returns the result of applying segment to no
    /// arguments.
    /// </summary>
    public Flowable DefineCoreBindings(Environment env, Globals globals) {
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      env.defineVariable(EventSymbols.DeffIdentationSymbol, EmptyStrings.EmptyString).forceAllSolutions();
      Compound.nil.forceAllSolutions();
      // eval-depth-first is defined with the id-0 closure and then with the id-1 closure. The id-2
      // closures created in ComputeMappedSegment look this name up at call time, so they use
      // whichever binding is in force when mapping runs.
      env.defineVariable(EventSymbols.EvalDepthFirstSymbol, new VbEventMappingClosure(0, env, globals)).forceAllSolutions();
      env.defineVariable(EventSymbols.EvalDepthFirstSymbol, new VbEventMappingClosure(1, env, globals)).forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      // segment is looked up in env and applied to an empty argument list; initialize forces this
      // result.
      return env.lookupVariable(EventSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
    }
  }
}
