/*
 * Rewrites argument expressions through four closures, chosen by closureid, and apply runs each
 * one as a two-step pattern match. First a Bind method checks the shape of the argument list and
 * returns either a frame of bindings or the empty stream. Then the body method runs in the closure
 * environment adjoined with the first frame. Closure 3 rewrites the value bound to Shift, closure
 * 2 maps a key code through MapEnumElem, closure 1 rebuilds event parameters for
 * ChangeCallEventParams, and closure 0 simplifies a Cast expression. Sub-patterns return streams
 * of frames joined with interleave and flatmap, and deferred steps come back into call with their
 * captured state and a numeric label.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
  /// <summary>
  /// One class serves all four closures, and closureid decides which Bind/body pair apply runs. The
  /// only instance state is closureid and the environment held by the base ClosureAtom. Every
  /// intermediate binding therefore lives in frames adjoined to that environment for the length of
  /// a call, and none lives in fields.
  /// </summary>
  [System.Serializable]
  public class MatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Null, passed as the exp argument of every nested apply made here. Null is never a
    /// SymbolAtom, so when this class's own apply gets a null exp and rejects the argument shape,
    /// it cannot take the branch that returns the symbol.
    /// </summary>
    private const Zenletia.Kablok.Runtime.evaluator.streams.Flowable noexp = null;
    /// <summary>
    /// Selects the body in apply: 3, 2, 1 or 0. Any other value matches no case, so checkr and
    /// closurereturn both stay null and apply returns null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored; only env reaches the base class, which is why getcopy
    /// can pass null for it.
    /// </summary>
    public MatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
     { closureid = cid; }
    /// <summary>
    /// Closure 3's shape check: the list must be non-nil with a nil cdr, so exactly one element.
    /// That element is bound to Shift in a fresh frame. For (), (a b) or longer lists the empty
    /// stream is returned, and apply falls through to its mismatch handling.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Starting from the empty PairFrame means the returned frame holds only the Shift binding,
      // so adjoining it cannot shadow anything but Shift.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Shift,exp.car));
        return cframe;
      }
      
      else {
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      
    }
    
    /// <summary>
    /// Closure 3 body, run after apply has adjoined the Shift frame; all the work is in
    /// MatchSingleBindingCore.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	return MatchSingleBindingCore(env,globals); }
    
    
    /// <summary>
    /// Works like a case expression over the current value of Shift, trying three cases in order
    /// and returning the first that fits. Literal 0 yields Id applied to the cached KeysNoneText
    /// list, and literal 1 yields Id of KeysShiftText. Any other value, for example a variable,
    /// yields an expression built at run time that chooses between those same two Ids by comparing
    /// Shift with 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBindingCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      // getHead takes the first value of the Shift lookup, so the literal tests below compare that
      // value and not the stream around it.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp shiftValue = env.lookupVariable(Symbols.Shift).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
      // MatchConstantFalse returns the empty PairFrame on success, so the adjoin below adds no
      // bindings and only marks the case as taken.
      matched = MatchConstantFalse(shiftValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        // The one-element argument list is created on first use and stored in
        // CachedConstants.CompoundSlot097. Every later call, including the catch-all case below,
        // reuses that same list instance.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noneArgs = CachedConstants.CompoundSlot097 ?? (CachedConstants.CompoundSlot097 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeysNoneText,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        // Returning here ends the method; for Shift equal to 0 neither the 1 test nor the
        // catch-all expression is built.
        return env.lookupVariable(Symbols.IdSymbol).apply(noneArgs,noexp,globals);
      }
      // Reached only when Shift is not 0; CompoundSlot096 is the cached list shared with the
      // catch-all case below.
      matched = MatchConstantTrue(shiftValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound shiftArgs = CachedConstants.CompoundSlot096 ?? (CachedConstants.CompoundSlot096 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeysShiftText,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        return env.lookupVariable(Symbols.IdSymbol).apply(shiftArgs,noexp,globals);
      }
      // Catch-all case: it has no constraint, so the nil frame is adjoined and the rest of the
      // method assembles an expression instead of deciding now.
      matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paren = env.lookupVariable(Symbols.ParenSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable question = env.lookupVariable(Symbols.QuestionSymbol);
      // condition is Equals applied to (Shift, 0). Shift is passed as the looked-up stream, not
      // its head, so the test is written into the result rather than evaluated here.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(Symbols.EqualsSymbol).apply(env.lookupVariable(Symbols.Shift).crossCons(CachedConstants.ZeroInt.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noneArguments = CachedConstants.CompoundSlot097 ?? (CachedConstants.CompoundSlot097 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeysNoneText,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      // noneKeys and the Id of shiftArguments below are the same two results the literal cases
      // return. They are evaluated eagerly here, before the conditional is built.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable noneKeys = env.lookupVariable(Symbols.IdSymbol).apply(noneArguments,noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idSymbol = env.lookupVariable(Symbols.IdSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound shiftArguments = CachedConstants.CompoundSlot096 ?? (CachedConstants.CompoundSlot096 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeysShiftText,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      // The result is Paren(Question(condition, Id(KeysNoneText), Id(KeysShiftText))). The 0-case
      // Id comes before the 1-case Id, in the same order the literal cases are tried above.
      return paren.apply(question.apply(condition.crossCons(noneKeys.crossCons(idSymbol.apply(shiftArguments,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
    }
    
    /// <summary>
    /// equalp compares by value against OneInt. On success the incoming frame comes back unchanged,
    /// with no bindings added; otherwise the empty stream comes back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!expr.equalp(CachedConstants.OneInt))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      return cframe;
    }
    
    /// <summary>
    /// Same test as MatchConstantTrue against ZeroInt; it is tried first in MatchSingleBindingCore.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!expr.equalp(CachedConstants.ZeroInt))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      return cframe;
    }
    
    /// <summary>
    /// Closure 2's shape check: the same one-element rule as BindSingleArgument, binding KeyCode
    /// instead. apply then runs EvaluateConditional.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.KeyCode,exp.car));
        return cframe;
      }
      
      else {
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      
    }
    
    /// <summary>
    /// Chooses among three results using two runtime predicates on KeyCode. When IsInteger is not
    /// FALSE, EvaluateNegatedBranch maps KeyCode itself. When it is FALSE but IsConst is not FALSE,
    /// EvaluateFallbackBranch maps the constant's value. When both are FALSE, KeyCode is returned
    /// unchanged. Only the head of each predicate result is compared with Globals.FALSE, so any
    /// other value counts as true.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(Symbols.IsInteger).apply(env.lookupVariable(Symbols.KeyCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
        ? (env.lookupVariable(Symbols.IsConst).apply(env.lookupVariable(Symbols.KeyCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
          ? env.lookupVariable(Symbols.KeyCode)
          : EvaluateFallbackBranch(env,globals))
        : EvaluateNegatedBranch(env,globals);
    }
    
    /// <summary>
    /// Defines Result as MapEnumElem applied to three arguments: KeyCode, the TypeDotRef of the
    /// VbRunName and KeyCodeConstantsName references, and an empty list. When IsNull reports Result
    /// null, KeyCode is returned as it was. Otherwise ArrowRes is applied to Result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapEnumElem = env.lookupVariable(Symbols.MapEnumElem);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable keyCode = env.lookupVariable(Symbols.KeyCode);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeDotRef = env.lookupVariable(Symbols.TypeDotRef);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRef = env.lookupVariable(Symbols.IdRef);
      // CompoundSlot105 and CompoundSlot098 are created once and shared with
      // EvaluateFallbackBranch, so both branches pass the same argument list objects.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vbRunArgs = CachedConstants.CompoundSlot105 ?? (CachedConstants.CompoundSlot105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.VbRunName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbRunRef = idRef.apply(vbRunArgs,noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constantsIdRef = env.lookupVariable(Symbols.IdRef);
      // Result is written with defineVariable and then forced with forceAllSolutions, so the
      // binding exists before the next line reads it. In the argument list, nil.crossCons(nil)
      // makes the empty list the third MapEnumElem argument.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantsArgs = CachedConstants.CompoundSlot098 ?? (CachedConstants.CompoundSlot098 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeyCodeConstantsName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Result,mapEnumElem.apply(keyCode.crossCons(typeDotRef.apply(vbRunRef.crossCons(constantsIdRef.apply(constantsArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),noexp,globals))).forceAllSolutions();
      // The inner conditional turns IsNull into TRUE/FALSE, and the outer test takes the KeyCode
      // branch when that value is FALSE. Traced: for a null Result, IsNull is not FALSE, the inner
      // value is FALSE, and KeyCode is returned. For a non-null Result, the inner value is TRUE
      // and ArrowRes(Result) is returned.
      return ( env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(Symbols.KeyCode):env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
    }
    
    /// <summary>
    /// Matches EvaluateNegatedBranch step for step, except that the first MapEnumElem argument is
    /// GetConstValue(KeyCode) rather than KeyCode.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFallbackBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapEnumElem = env.lookupVariable(Symbols.MapEnumElem);
      // constValue is consed in as a stream result without taking its head, the same way KeyCode
      // is passed in the other branch.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constValue = env.lookupVariable(Symbols.GetConstValue).apply(env.lookupVariable(Symbols.KeyCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeDotRef = env.lookupVariable(Symbols.TypeDotRef);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRef = env.lookupVariable(Symbols.IdRef);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vbRunArgs = CachedConstants.CompoundSlot105 ?? (CachedConstants.CompoundSlot105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.VbRunName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbRunRef = idRef.apply(vbRunArgs,noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constantsIdRef = env.lookupVariable(Symbols.IdRef);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantsArgs = CachedConstants.CompoundSlot098 ?? (CachedConstants.CompoundSlot098 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.KeyCodeConstantsName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Result,mapEnumElem.apply(constValue.crossCons(typeDotRef.apply(vbRunRef.crossCons(constantsIdRef.apply(constantsArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),noexp,globals))).forceAllSolutions();
      // When mapping the constant's value yields null, the original KeyCode expression is
      // returned, not the constant's value.
      return ( env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(Symbols.KeyCode):env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
    }
    
    /// <summary>
    /// Closure 1's shape check: exactly one argument, bound to Exp. apply then runs
    /// EvaluateDefinition.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp,exp.car));
        return cframe;
      }
      
      else {
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      
    }
    
    /// <summary>
    /// Computes NewParam from Exp through BuildDefinitionList. When IsNull reports NewParam null,
    /// it substitutes a default constructor expression, and then it returns
    /// ChangeCallEventParams(Exp, NewParam). Each defineVariable or setVariable result is forced
    /// with forceAllSolutions, so every binding is in place before a later line reads it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewParam,BuildDefinitionList(env,globals))).forceAllSolutions();
      // assigned holds either the setVariable result or TRUE, and it is forced once after the
      // if/else so both branches finish the same way.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable assigned;
      // Default branch, taken when IsNull reports NewParam as null. BuildDefinitionList gives
      // Compound.nil whenever Exp or its parameter list fails to match.
      if(env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
        // CompoundSlot100 is the same cached type-name list that AssignDefinitionState uses, so
        // both the default and the rebuilt value construct the same type.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs = CachedConstants.CompoundSlot100 ?? (CachedConstants.CompoundSlot100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.MouseEventArgsTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsType = constructor.apply(typeArgs,noexp,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramSymbol = env.lookupVariable(Symbols.ParamSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idSymbol = env.lookupVariable(Symbols.IdSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noneButtonArgs = CachedConstants.CompoundSlot099 ?? (CachedConstants.CompoundSlot099 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.MouseButtonsNoneText,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        // The default is New(Constructor(MouseEventArgsTypeName), Param(Id(MouseButtonsNoneText),
        // 0, 0, 0, 0)). That is five Param arguments, the same count AssignDefinitionState builds,
        // with the first being the none text and the other four literal 0.
        assigned = env.setVariable(Symbols.NewParam,newSymbol.apply(argsType.crossCons(paramSymbol.apply(idSymbol.apply(noneButtonArgs,noexp,globals).crossCons(CachedConstants.ZeroInt.crossCons(CachedConstants.ZeroInt.crossCons(CachedConstants.ZeroInt.crossCons(CachedConstants.ZeroInt.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals)); }
      
      else {
        
        // NewParam already holds a rebuilt value, so only a placeholder TRUE is forced.
        assigned = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; }
      
      assigned.forceAllSolutions();
      // Exp is the original argument bound by BindDefinitionName; NewParam is either the rebuilt
      // or the default constructor expression.
      return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
    }
    
    /// <summary>
    /// Matches Exp against a call pattern, an operator, a function reference and its parameters. On
    /// success it continues in an environment that holds FunctionRef and Params. Only the first
    /// frame of the match stream is used, through getHead. Any failure yields Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDefinitionList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expValue = env.lookupVariable(Symbols.Exp).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
      {
        
        // A null result from wfeCheckExpression ends the match with the empty stream. Otherwise
        // the returned value is treated as a Compound list and walked by MapExpressionList.
        matched = CheckExpressionWithHelper(expValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
          return ExtendDefinitionFrame(env,globals); }
        
        else {
          
          // No call shape was matched, so the empty list becomes NewParam.
          return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
        
      }
      
    }
    
    /// <summary>
    /// Defines CompName as IdRef(GetNoNull(GetEventComponent(FunctionRef), CurrentModuleName)) and
    /// then continues with the parameter list. This is the CompName that AssignDefinitionState
    /// reads when it builds the Left, Height and Top references.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendDefinitionFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompName,env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.GetNoNull).apply(env.lookupVariable(Symbols.GetEventComponent).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals))).forceAllSolutions();
      return ResolveDefinitionTail(env,globals);
    }
    
    /// <summary>
    /// Params holds a SegmentAtom wrapping the arguments that followed FunctionRef. The match
    /// succeeds only for exactly four or five parameters (see InterleaveSegments). Any other count,
    /// or a value that is not a segment, returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinitionTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp paramsValue = env.lookupVariable(Symbols.Params).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = MatchSegmentAtom(paramsValue,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The adjoined frame adds IsCtrlArrayIndex, Button, Shift, X and Y on top of FunctionRef,
        // Params and CompName.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        return AssignDefinitionState(env,globals); }
      
      else {
        
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
      
    }
    
    /// <summary>
    /// Builds the constructor expression for the matched handler parameters. Button, X and Y are
    /// first passed through RemoveRefOrOutMark and written back with setVariable, so every later
    /// lookup in this method sees the stripped values. Shift and IsCtrlArrayIndex keep the values
    /// BindFiveSlots gave them.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignDefinitionState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env.setVariable(Symbols.Button,env.lookupVariable(Symbols.RemoveRefOrOutMark).apply(env.lookupVariable(Symbols.Button).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals)).forceAllSolutions();
      env.setVariable(Symbols.X,env.lookupVariable(Symbols.RemoveRefOrOutMark).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals)).forceAllSolutions();
      env.setVariable(Symbols.Y,env.lookupVariable(Symbols.RemoveRefOrOutMark).apply(env.lookupVariable(Symbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals)).forceAllSolutions();
      
      // NewX is CoordConv applied to six arguments: DotRef(CompName, Left), X, GetScaleMode(X),
      // CoordPixel, GetScaleModeEvent(DotRef(CompName, Left)) and AxisX. The Left reference is
      // built twice from the same cached leftArgs list, once as the first argument and once inside
      // the scale-mode lookup.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordConvX = env.lookupVariable(Symbols.CoordConv);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotRefX = env.lookupVariable(Symbols.DotRef);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable compNameX = env.lookupVariable(Symbols.CompName);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRefX = env.lookupVariable(Symbols.IdRef);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound leftArgs = CachedConstants.CompoundSlot103 ?? (CachedConstants.CompoundSlot103 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.LeftName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftRef = dotRefX.apply(compNameX.crossCons(idRefX.apply(leftArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable xValue = env.lookupVariable(Symbols.X);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaleModeX = env.lookupVariable(Symbols.GetScaleMode).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordPixelX = env.lookupVariable(Symbols.CoordPixel);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaleModeEventX = env.lookupVariable(Symbols.GetScaleModeEvent);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventLeftRef = env.lookupVariable(Symbols.DotRef).apply(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.IdRef).apply(leftArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewX,coordConvX.apply(leftRef.crossCons(xValue.crossCons(scaleModeX.crossCons(coordPixelX.crossCons(scaleModeEventX.apply(eventLeftRef.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).crossCons(env.lookupVariable(Symbols.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),noexp,globals))).forceAllSolutions();
      
      // NewY has the same six-argument form: DotRef(CompName, Height) comes first, then Y and
      // GetScaleMode(Y), then CoordPixel, then GetScaleModeEvent applied to DotRef(CompName, Top),
      // and last AxisY.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordConvY = env.lookupVariable(Symbols.CoordConv);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotRefY = env.lookupVariable(Symbols.DotRef);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable compNameY = env.lookupVariable(Symbols.CompName);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idRefY = env.lookupVariable(Symbols.IdRef);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound heightArgs = CachedConstants.CompoundSlot102 ?? (CachedConstants.CompoundSlot102 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.HeightName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable heightRef = dotRefY.apply(compNameY.crossCons(idRefY.apply(heightArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable yValue = env.lookupVariable(Symbols.Y);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaleModeY = env.lookupVariable(Symbols.GetScaleMode).apply(env.lookupVariable(Symbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordPixelY = env.lookupVariable(Symbols.CoordPixel);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable scaleModeEventY = env.lookupVariable(Symbols.GetScaleModeEvent);
      // CompoundSlot101 and CompoundSlot102, like the other slots, are created on first use and
      // then shared by every call.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound topArgs = CachedConstants.CompoundSlot101 ?? (CachedConstants.CompoundSlot101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.TopName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventTopRef = env.lookupVariable(Symbols.DotRef).apply(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.IdRef).apply(topArgs,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewY,coordConvY.apply(heightRef.crossCons(yValue.crossCons(scaleModeY.crossCons(coordPixelY.crossCons(scaleModeEventY.apply(eventTopRef.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).crossCons(env.lookupVariable(Symbols.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),noexp,globals))).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs = CachedConstants.CompoundSlot100 ?? (CachedConstants.CompoundSlot100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.MouseEventArgsTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      // Each coordinate is wrapped as Cast(value, Integer()), where Integer is applied to an empty
      // argument list.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable castX = env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.NewX).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      // Returns New(Constructor(MouseEventArgsTypeName), Param(MapMouseButtonConstant(Button), 0,
      // Cast(NewX, Integer()), Cast(NewY, Integer()), 0)). The five Param positions line up with
      // the default built in EvaluateDefinition.
      return newSymbol.apply(constructor.apply(typeArgs,noexp,globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.MapMouseButtonConstant).apply(env.lookupVariable(Symbols.Button).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).crossCons(CachedConstants.ZeroInt.crossCons(castX.crossCons(env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.NewY).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals).crossCons(CachedConstants.ZeroInt.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),noexp,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
    }
    
    /// <summary>
    /// Only a SegmentAtom can match; its segmentValue list goes on to the segment expansion. Any
    /// other value yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
      {
        return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Pass-through to InterleaveSegments with the same frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	return InterleaveSegments(exp,cframe,env,globals); }
    
    /// <summary>
    /// Builds two candidate lists and keeps the one with exactly five entries. Example: parameters
    /// (i b s x y) drop their head to give (TRUE b s x y), which binds, while (FALSE i b s x y) has
    /// six entries and fails. Parameters (b s x y) give (TRUE s x y), four entries, which fails,
    /// and (FALSE b s x y), which binds. IsCtrlArrayIndex is therefore TRUE for five parameters and
    /// FALSE for four.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // An empty segment only tries (FALSE), a list of length one, so the result is the empty
        // stream.
        return BindFiveSlots(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals); }
      // ReturnFrame accepts any head element, so the two-way branch below is taken unless cframe
      // is itself the empty stream.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch = ReturnFrame(exp.car,cframe,env,globals);
      if(headMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The two candidate lengths differ by one, so for any parameter count at most one of the
        // interleaved alternatives yields a frame.
        return BindFiveSlots(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,exp.cdr),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)headMatch,env,globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindFiveSlots(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals)); }
      return BindFiveSlots(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals);
    }
    
    /// <summary>
    /// Wildcard for one element: it binds nothing and returns the frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	return cframe; }
    
    /// <summary>
    /// Requires exactly five elements. Because the length is checked first, the car/cdr steps below
    /// never walk past the end. The elements are bound in order to IsCtrlArrayIndex, Button, Shift,
    /// X and Y in the frame passed in.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() != 5)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsCtrlArrayIndex,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Button,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Shift,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y,exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Entry point of the call pattern used by BuildDefinitionList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionWithHelper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MapExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the list head against CallSymbol or FuncallSymbol, then passes each resulting frame
    /// through call label 5, with the list's cdr, env and globals captured in the state array. An
    /// empty list has no operator, so it cannot match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = ExpandExpressionWithPromise(exp.car,cframe,env,globals);
      return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[] { exp.cdr, env, globals }));
    }
    
    /// <summary>
    /// Reached through call label 5 with a frame from the operator match. At least one element must
    /// follow the operator: it is bound to FunctionRef, and everything after it goes to Params.
    /// Example: (call f a b c d) gives FunctionRef = f and Params = segment (a b c d).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef,exp.car));
      exp = exp.cdr;
      return BindRemainderSegment(exp,exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Always succeeds: wraps the remaining list in a SegmentAtom with a nil tail and binds it to
    /// Params, even when that list is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Offers two alternatives for the list head. CallSymbol is tested now. FuncallSymbol is
    /// deferred in a GenericPromise with label 4, which call runs only when interleave asks for it.
    /// startFrame holds the frame as it was passed in, for use by the deferred test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpressionWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMatches = MatchEllipsisSymbol(exp,cframe,env,globals);
      return callMatches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[] { exp, startFrame, env, globals }));
    }
    
    /// <summary>
    /// Matches FuncallSymbol, either bare or as the inner expression of a typed expression, and
    /// returns the frame unchanged on success.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.equalp(Symbols.FuncallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.FuncallSymbol)))
      {
        return cframe; }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same test as MatchEllipsisLiteral for CallSymbol; this is the alternative tried immediately.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.equalp(Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CallSymbol)))
      {
        return cframe; }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Closure 0's shape check: exactly one argument, which must be a Cast expression with two
    /// operands (see BindTwoSlots).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return MatchFunctorExpression(exp.car,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A non-null result is treated as a Compound whose cdr holds the operands after the functor;
      // null means no match.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CastSymbol)) != null)
      {
        return BindTwoSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly two operands: the first is bound to Expr and the second to TypeName.
    /// Cast(a) or Cast(a, b, c) yield the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp.Length() != 2)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr,exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName,exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Closure 0 body, reached directly from apply or through call label 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {	return ResolveTemplateBody(env,globals); }
    
    /// <summary>
    /// Passes Expr through MapMouseButtonConstant and tests the head of that result, mapped,
    /// against three cases in order. If IsEqualValue finds mapped equal to Expr, the original Cast
    /// is rebuilt. If mapped is Cast(Id(n), Constructor(c)) and the StringContains check on c and n
    /// holds, Id(n) is returned without the cast. Otherwise mapped itself is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTemplateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mapped = env.lookupVariable(Symbols.MapMouseButtonConstant).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Case one binds SameExpr to mapped and keeps that frame only if IsEqualValue(SameExpr,
      // Expr) is not FALSE.
      matched = FilterMatchResultAlt(BindAltMatchSymbol(mapped,startFrame,env,globals),env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        // The mapping left Expr unchanged, so Cast(Expr, TypeName) is rebuilt from the bindings.
        return env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.Expr).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
      }
      // Starts again from the empty startFrame, so the SameExpr binding from case one does not
      // carry over.
      matched = MatchFunctorTail(mapped,startFrame,env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        // IdNameText comes from the inner Id operand; the outer Cast and its Constructor operand
        // are dropped.
        return env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.IdNameText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),noexp,globals);
      }
      // BindLiteralResult has no condition, so this case takes any mapped value the first two
      // rejected.
      matched = BindLiteralResult(mapped,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals);
      if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        return env.lookupVariable(Symbols.ModifiedExpr);
      }
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CachedConstants.MatchCaseKey);
    }
    
    /// <summary>
    /// Binds ModifiedExpr to the whole mapped value with no test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModifiedExpr,expr));
      return cframe;
    }
    
    /// <summary>
    /// mapped must be a Cast expression; its operands go to ExpandFunctorTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CastSymbol)) != null)
      {
        return ExpandFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The operand list must be non-empty, and its first operand must be an Id with one argument
    /// (MatchDeepFunctor). Each resulting frame then goes through call label 2, which requires the
    /// remaining operands to be exactly one Constructor expression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = MatchDeepFunctor(exp.car,cframe,env,globals);
      return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { exp.cdr, env, globals }));
    }
    
    /// <summary>
    /// Called through label 2 with the operands after the Id, of which exactly one must remain;
    /// Cast(Id(n), Constructor(c), extra) does not match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return MatchNestedFunctor(exp.car,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The single remaining operand must carry the ConstructorSymbol functor; its own operands go
    /// to ExpandNestedMatch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ConstructorSymbol)) != null)
      {
        return ExpandNestedMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The Constructor must have exactly one argument. It is bound to ConstructorNameText and then
    /// passed through the StringContains guard.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNestedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return FilterMatchResult(BindMatchSymbol(exp.car,cframe,env,globals),env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Guard for the Constructor pattern, evaluated in env adjoined with the candidate frame. An
    /// empty check means no match. A single-value check keeps the frame unless that value is
    /// Globals.FALSE. A multi-value check flatmaps through call label 1, keeping one copy of the
    /// frame for each non-FALSE value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = EvaluateMatchCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
      if(check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      if(check.isSingletonStream())
      {
        return check == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : matchresult; }
      return check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { matchresult }));
    }
    
    /// <summary>
    /// Applies StringContains to ConstructorNameText and IdNameText, in that order; BindTailSlot
    /// and BindMatchSymbol have bound both by the time FilterMatchResult runs this.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(Symbols.StringContains).apply(env.lookupVariable(Symbols.ConstructorNameText).crossCons(env.lookupVariable(Symbols.IdNameText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
    }
    
    /// <summary>
    /// Binds ConstructorNameText to the Constructor's argument with no test; FilterMatchResult
    /// supplies the condition.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ConstructorNameText,exp));
      return cframe;
    }
    
    /// <summary>
    /// The operand must carry the IdSymbol functor; its own operands go to BindTailSlot.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeepFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol)) != null)
      {
        return BindTailSlot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly one argument, which is bound to IdNameText; Id() or Id(a, b) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IdNameText,exp.car));
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same filtering rules as FilterMatchResult, used for the equality case of
    /// ResolveTemplateBody; multi-value checks go through call label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResultAlt(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = EvaluateAltMatchCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
      if(check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      if(check.isSingletonStream())
      {
        return check == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : matchresult; }
      return check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { matchresult }));
    }
    
    /// <summary>
    /// IsEqualValue(SameExpr, Expr): tests whether MapMouseButtonConstant's result equals the
    /// original Expr.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltMatchCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.SameExpr).crossCons(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),noexp,globals);
    }
    
    /// <summary>
    /// Binds SameExpr to the mapped value; FilterMatchResultAlt then decides whether the frame
    /// survives.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltMatchSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SameExpr,exp));
      return cframe;
    }
    
    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
    /// in this class. label picks the method, state holds the values captured when the object was
    /// created, and arg is the stream element being mapped: a frame for labels 5, 2 and 3, a check
    /// value for labels 1 and 0. Label 4 ignores arg and runs the deferred FuncallSymbol test.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      switch(label)
    	     {
	     case 5:
	       res = BindHeadSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
	     case 4:
	       res = MatchEllipsisLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
	     case 3:
	       // Label 3 adjoins the frame's head to the closure's own env and stores the result in
	       // the static InternalFunction.addjoinresult before passing it on; state carries only
	       // globals.
	       Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	       res = ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
	     case 2:
	       res = BindFirstMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
	     case 1:
	       // Labels 1 and 0 turn a guard value into a result: a non-FALSE value returns the
	       // captured frame, and FALSE returns the empty stream at once.
	       if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; }
	       else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
	       break;
	     case 0:
	       if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; }
	       else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
	       break;
      }
      return res;
    }
    
    /// <summary>
    /// Runs the closure selected by closureid. The Bind step builds a frame from args or returns
    /// the empty stream, and on success the body runs in env adjoined with that frame's head. exp
    /// describes how the call was made. Only case 0 treats CallXOperator differently, streaming its
    /// frames through call label 3 instead of resolving the first one directly.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable closurereturn = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkr = null;
    		     switch (closureid)
    		     {
	     case 3:
	       checkr = BindSingleArgument(args,env,globals);
	       if(checkr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){closurereturn = MatchSingleBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkr.getHead()),globals); }
	       
	       break;
	     case 2:
	       checkr = BindFirstArgument(args,env,globals);
	       if(checkr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){closurereturn = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkr.getHead()),globals); }
	       
	       break;
	     case 1:
	       checkr = BindDefinitionName(args,env,globals);
	       if(checkr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){closurereturn = EvaluateDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkr.getHead()),globals); }
	       
	       break;
	     case 0:
	       checkr = BindFunctorArgs(args,env,globals);
	       if(checkr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	       {
	         // Any exp other than CallXOperator resolves only the first matched frame and returns
	         // a single result stream.
	         if(exp != Symbols.CallXOperator){closurereturn = ResolveMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkr.getHead()),globals); }
	         
	         else {closurereturn = checkr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] { globals })); }
	         
	       }
	       
	       break;
			    }
			    // Mismatch handling when the argument shape was rejected. With CallXOperator the
			    // empty stream is returned. A SymbolAtom exp is returned as it is. Any other exp
			    // is raised in an OutOfTheLanguageException that carries it.
			    if(checkr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			    {
			      if(exp == Symbols.CallXOperator){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			      
			      else {
			        if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			        {
			          
			          return exp; }
			          
			        else {
				  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
			        
			      }
			      
			    }
			    
			    return closurereturn;
    }
    
    /// <summary>
    /// Makes a copy of the closure for a new environment, keeping closureid; globals is passed as
    /// null because the constructor does not store it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    { return new MatchClosure(closureid,env,null); }
    
  }
}
