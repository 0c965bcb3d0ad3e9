/*
 * Implements four built-in forms of an interpreted language as one closure type, with closureid
 * choosing which form apply runs. Each form first checks the shape of its argument list and binds
 * the arguments into a fresh frame. It then runs its body in the closure's environment extended
 * with that frame. Form 2 adds a pair expression to the current module's variable segment and
 * stores TRUE under GlobalVarsOption for ProjectNameGlobal. Form 0 reads GlobalVarsOption back for
 * a given project name, form 1 tests a modifiers list inside a module, and form 3 asks
 * GetProjectType about ProjectNameGlobal. When a shape check fails, apply returns the call
 * expression, returns the empty stream or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq {
  using System;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.utils;
  /// <summary>
  /// Serializable closure whose behavior is fixed by closureid; getcopy makes a copy that keeps the
  /// id and takes a new environment.
  /// </summary>
  [SerializableAttribute()]
  public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Selects the form apply runs: 3, 2, 1 or 0. For any other value no branch sets result or aux,
    /// so apply returns null.
    /// </summary>
    public int closureid = 0;
    public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
      // The environment goes to the base class; globals is not kept, which is why getcopy can pass
      // null.
      closureid = cid;
    }
    
    // SpecialFormClosure2
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      // Resumes work that a flatmap continuation deferred. Label 0 comes from EvaluateThenFlatMap
      // with state {exp, env, globals}, and label 1 from apply's form 2 with state {globals}. Any
      // other label returns null.
      Flowable result = null;
      switch (label) {
        case 1 : 
          // Label 1 takes the frame from the head of arg. The adjoined environment is stored in
          // the static InternalFunction.addjoinresult, which every instance shares, and
          // ExecuteIteration then runs in that environment.
          InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()))) ;
          result = ExecuteIteration( InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))) ;
          break;
        case 0 : 
          // Label 0 uses arg itself as the frame and adds a TheEpair binding for the expression
          // saved in state.
          result = BindExpression( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),  ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))) ;
          break;
      }
      return result;
    }
    
    // SpecialFormClosure2
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // aux holds the stream of bound frames, or theEmptyStream when the argument shape is
      // rejected, and it drives the fallback below. result stays null unless a branch sets it.
      Flowable result = null;
      Flowable aux = null;
      if ((closureid == 3)) {
        // Form 3 takes no arguments: an empty list runs with an empty frame, while any argument
        // leaves aux empty so the fallback handles it.
        if ((args == Compound.nil)) {
          aux = PairFrame.nil;
          result = ApplyWithEmptyArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
        }
        else {
          aux = KStream.theEmptyStream;
        }
      }
      else if ((closureid == 2)) {
        // Form 2 needs exactly one pair expression; the frames it yields bind VarName, VarType and
        // TheEpair.
        aux = EvaluateFirstArg(args, env, globals);
        if ((aux != KStream.theEmptyStream)) {
          // For an ordinary call only the first frame is used. When exp is CallXOperator, every
          // frame passes through call label 1, giving a stream of ExecuteIteration results.
          if ((exp != LispSymbols.CallXOperator)) {
            result = ExecuteIteration(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
          }
          else {
            result = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] {
                      globals}));
          }
        }
      }
      else if ((closureid == 1)) {
        // Form 1 binds its single argument as Modifiers.
        aux = BindFirstArgument(args, env, globals);
        if ((aux != KStream.theEmptyStream)) {
          result = EvaluateConjunction(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
        }
      }
      else if ((closureid == 0)) {
        // Form 0 binds its single argument as PrjName.
        aux = BindSingleArgument(args, env, globals);
        if ((aux != KStream.theEmptyStream)) {
          result = EvaluateNegatedTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
        }
      }
      // Fallback for a rejected argument shape. Under CallXOperator the form yields no solutions;
      // otherwise a symbol exp is returned as it is and anything else raises
      // OutOfTheLanguageException with exp.
      if ((aux == KStream.theEmptyStream)) {
        if ((exp == LispSymbols.CallXOperator)) {
          result = KStream.theEmptyStream;
        }
        else {
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
            result = exp;
          }
          else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    
    // SpecialFormClosure2
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      // Keeps the same form id with the new environment; globals is passed as null because the
      // constructor does not keep it.
      return new SpecialFormClosure2(this.closureid, env, null);
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Applies GetProjectType to a one-element list holding the value of ProjectNameGlobal.
      return env.lookupVariable(LispSymbols.GetProjectType).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(Compound.nil), null, globals);
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The argument list must hold exactly one element. For example, (x) passes, while () and (x
      // y) give theEmptyStream.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame.nil));
      if (((exp != Compound.nil) 
            && (exp.cdr == Compound.nil))) {
        return EvaluateThenFlatMap(exp.car, aframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable resume_1;
      // The continuation gets the exp passed in here, not the value CheckAndBindPairs assigns to
      // its own parameter, so TheEpair is bound to the argument as written.
      resume_1 = CheckAndBindPairs(exp, cframe, env, globals);
      return resume_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {
                exp, env, globals}));
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // addBinding returns the extended frame, and that frame is returned directly as the Flowable
      // result.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TheEpair, exp)) ;
      return cframe;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndBindPairs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // A non-null result from the Epair functor check is treated as a compound whose cdr holds
      // the pair's arguments; null gives theEmptyStream.
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Epair)) != null)) {
        return BindTwoArguments((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // For arguments (a b), VarName gets a and VarType gets b; any other count gives
      // theEmptyStream.
      if ((exp.Length() == 2)) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarName, exp.car)) ;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarType, exp.car)) ;
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteIteration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      (env.defineVariable(LispSymbols.CurrentGlobalVars, env.lookupVariable(LispSymbols.GetCurGlobalVars).apply(Compound.nil, null, globals))).forceAllSolutions();
      (env.defineVariable(LispSymbols.CurrentModuleVars, env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.CurrentGlobalVars).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      // By this point CurrentGlobalVars holds the value of GetCurGlobalVars, and CurrentModuleVars
      // holds what GetHash finds for CurrentModuleName in it. Each define result is forced before
      // the next step reads the variable. If IsNull reports that value empty, a new Segment
      // replaces it.
      if ((env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.CurrentModuleVars).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
        (env.setVariable(LispSymbols.CurrentModuleVars, env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxCommons_1 = null;
      // TheEpair is added to the module's segment only when SegmentIncludes reports it absent, so
      // running the form twice with the same pair adds it once. auxCommons_1 is just the TRUE or
      // FALSE outcome of that test.
      if ((env.lookupVariable(LispSymbols.SegmentIncludes).apply(env.lookupVariable(LispSymbols.TheEpair).crossCons(env.lookupVariable(LispSymbols.CurrentModuleVars).crossCons(Compound.nil)), 
              null, globals).getHead() == Globals.FALSE)) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_1 = Globals.FALSE;
        auxCommons_1 = aux_1;
      }
      else   auxCommons_1 = Globals.TRUE;
      if ((auxCommons_1.getHead() == Globals.FALSE)) {
        (env.setVariable(LispSymbols.CurrentModuleVars, env.lookupVariable(LispSymbols.ConsSegment).apply(env.lookupVariable(LispSymbols.TheEpair).crossCons(env.lookupVariable(LispSymbols.CurrentModuleVars).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      }
      (env.lookupVariable(LispSymbols.PutHash).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(LispSymbols.GlobalVarsOption).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals)).forceAllSolutions();
      // Before this line, GlobalVarsOption is set to TRUE for ProjectNameGlobal, the entry that
      // form 0 reads back by name. The updated segment is then stored with the same module name
      // and global table that GetHash read it from, and this PutHash result is the form's value.
      return env.lookupVariable(LispSymbols.PutHash).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(env.lookupVariable(LispSymbols.CurrentGlobalVars).crossCons(env.lookupVariable(LispSymbols.CurrentModuleVars).crossCons(Compound.nil))), null, globals);
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame.nil));
      // Same one-element shape check as EvaluateFirstArg.
      if (((exp != Compound.nil) 
            && (exp.cdr == Compound.nil))) {
        aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Modifiers, exp.car)) ;
        return aframe;
      }
      return KStream.theEmptyStream;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Returns TRUE only when three tests pass: IsModule, resolved through the_sexecuting on
      // SymbolTableGlobal, accepts CurrentModuleName; ProcessingTypeDecl is FALSE; and Modifiers
      // does not include the ConstSymbol value. For example, a module context outside type
      // declarations gives TRUE, but gives FALSE once Modifiers holds that symbol.
      if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsModule, env.lookupVariable(LispSymbols.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
        if ((env.lookupVariable(LispSymbols.ProcessingTypeDecl).getHead() == Globals.FALSE)) {
          if ((env.lookupVariable(LispSymbols.SegmentIncludes).apply(env.lookupVariable(LispSymbols.ConstSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Modifiers).crossCons(Compound.nil)), 
                  null, globals).getHead() != Globals.FALSE)) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_1 = Globals.FALSE;
            return aux_1;
          }
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_3 = Globals.TRUE;
          return aux_3;
        }
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_2 = Globals.FALSE;
        return aux_2;
      }
      else   return Globals.FALSE;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame.nil));
      // Same one-element shape check as EvaluateFirstArg.
      if (((exp != Compound.nil) 
            && (exp.cdr == Compound.nil))) {
        aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.PrjName, exp.car)) ;
        return aframe;
      }
      return KStream.theEmptyStream;
    }
    
    // SpecialFormClosure2
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      (env.defineVariable(LispSymbols.HasGlobalVars, env.lookupVariable(LispSymbols.GetHash).apply(env.lookupVariable(LispSymbols.PrjName).crossCons(env.lookupVariable(LispSymbols.GlobalVarsOption).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      // HasGlobalVars holds what GetHash returns for PrjName and GlobalVarsOption. If IsNull
      // reports it empty the result is FALSE; otherwise the stored value is returned, for example
      // TRUE after form 2 has run with ProjectNameGlobal equal to PrjName.
      if ((env.lookupVariable(LispSymbols.IsNull).apply(env.lookupVariable(LispSymbols.HasGlobalVars).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_2 = Globals.FALSE;
        return aux_2;
      }
      return env.lookupVariable(LispSymbols.HasGlobalVars);
    }
  }
}
