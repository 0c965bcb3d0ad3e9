/*
 * Rewrites a matched call expression into a new expression tree. apply binds the incoming
 * arguments, and ProcessForm and its helpers match a call whose first argument is a two-part dot
 * form and whose second is a one-element parameter list. EvaluateBody then builds the output from
 * those bindings. Matching runs as a chain of streams: each step returns a Frame of bindings or
 * the empty stream, and flatmap continues with the next step through call, which dispatches on
 * labels 1 and 0. Output nodes come from constructor closures looked up in the environment, with
 * constant identifier lists cached in CompoundCache.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps {
 [System.Serializable()]
  public class SSDataWidgets_B_SSDBCombo_AddItem : ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_AddItem(Environment env)
      : base( env) 
  {}
  /// <summary>
  /// Binds args to the Expression pattern in an environment derived from this closure's captured
  /// env, then evaluates the body there.
  /// </summary>
  public override Flowable apply( Compound args,Flowable exp,Globals globals) {
     Environment env;
    env=MUtils.mmpat(SymbolAtoms.Expression,args,this.env);
    return EvaluateBody(env,globals);
  }
  public Flowable EvaluateBody( Environment env, Globals globals) {
     Sexp x;
     Flowable v;
     Frame frame;
    // The matched input is the head of the Expression binding, and matching starts from the empty
    // PairFrame.nil.
    x=env.lookupVariable(SymbolAtoms.Expression).getHead();
    frame=PairFrame.nil;
    // ProcessForm gives the empty stream when any matching step fails; in that case the method
    // returns Compound.nil.
    if (((v=ProcessForm(x,frame,env,globals))!=KStream.theEmptyStream))
      {
      // Only the first match frame is adjoined, so X and Param resolve to the parts bound by
      // BindPairArguments and BindSingleArgument.
      env=env.adjoin((Frame)v.getHead());
      // Builds a call node with three arguments: an identifier, a dot access on ArrowRes applied
      // to X, and another identifier. Each identifier argument list is created on first use and
      // then reused from its CompoundCache field.
      Flowable callExpr=env.lookupVariable(SymbolAtoms.FuncallSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.m418!=null?(Compound)CompoundCache.m418:(Compound)(CompoundCache.m418=new Compound((Sexp)CompoundCache.z1417,(Compound)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.z1421!=null?(Compound)CompoundCache.z1421:(Compound)(CompoundCache.z1421=new Compound((Sexp)CompoundCache.m420,(Compound)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.z1423!=null?(Compound)CompoundCache.z1423:(Compound)(CompoundCache.z1423=new Compound((Sexp)CompoundCache.m422,(Compound)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
      // Chains two member accesses onto callExpr; secondAccess becomes the function position of
      // the outer call built at the end.
      Flowable firstAccess=env.lookupVariable(SymbolAtoms.DotSymbol).apply(callExpr.crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.z1425!=null?(Compound)CompoundCache.z1425:(Compound)(CompoundCache.z1425=new Compound((Sexp)CompoundCache.m424,(Compound)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
      Flowable secondAccess=env.lookupVariable(SymbolAtoms.DotSymbol).apply(firstAccess.crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.m426!=null?(Compound)CompoundCache.m426:(Compound)(CompoundCache.m426=new Compound((Sexp)CompoundCache.z1335,(Compound)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
      // Wraps the bound Param in ForceType with the string type reference, then takes a member
      // access on that result.
      Flowable forcedParam=env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.StringTypeRef).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.ParamSymbol).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
      Flowable paramAccess=env.lookupVariable(SymbolAtoms.DotSymbol).apply(forcedParam.crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.m430!=null?(Compound)CompoundCache.m430:(Compound)(CompoundCache.m430=new Compound((Sexp)CompoundCache.z1429,(Compound)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
      // Builds a new char array with empty dimensions. Its initializer comes from flatmapping
      // GenerateCSharp through ifinternalfunction, which is given the ifmethod labels 2 and 1.
      Flowable newArray=env.lookupVariable(SymbolAtoms.NewSymbol).apply(env.lookupVariable(SymbolAtoms.ArraySymbol).apply(env.lookupVariable(SymbolAtoms.DimensionsSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.CharSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolAtoms.CurlySymbol).apply(env.lookupVariable(SymbolAtoms.GenerateCSharp).flatmap(new ifinternalfunction(2,1,this,env,globals)).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
      // The result has the shape secondAccess(paramAccess(newArray)): the inner call's result is
      // the single argument of the outer call.
      return env.lookupVariable(SymbolAtoms.FuncallSymbol).apply(secondAccess.crossCons(env.lookupVariable(SymbolAtoms.FuncallSymbol).apply(paramAccess.crossCons(newArray.crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
    }
    else {
       return Compound.nil;
   }
  }
  /// <summary>
  /// Accepts only a form headed by CallRef, and passes its argument list, not the head, to
  /// EvaluateArgumentList.
  /// </summary>
  public Flowable ProcessForm( Sexp exp,Frame cframe,Environment env,Globals globals) {
    if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallRef))!=null))
      return EvaluateArgumentList(((Compound)exp).cdr,cframe,env,globals);
    else 
       return KStream.theEmptyStream;
  }
  /// <summary>
  /// An empty argument list fails, so the call needs a first argument that matches
  /// EvaluateArgument. Each resulting frame goes to call with label 1, together with the remaining
  /// arguments.
  /// </summary>
  public Flowable EvaluateArgumentList( Compound exp,Frame cframe,Environment env,Globals globals) {
    if ((!object.ReferenceEquals(exp,Compound.nil)))
      return EvaluateArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[] {exp.cdr,env,globals}));
    else 
       return KStream.theEmptyStream;
  }
  /// <summary>
  /// Has the same shape as EvaluateArgumentList, applied to the second argument: it must exist and
  /// match EvaluateRestExpression, and label 0 then binds whatever follows. A call with only the
  /// dot argument therefore yields no match.
  /// </summary>
  public Flowable EvaluateRestArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
    if ((!object.ReferenceEquals(exp,Compound.nil)))
      return EvaluateRestExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));
    else 
       return KStream.theEmptyStream;
  }
  /// <summary>
  /// Binds all arguments after the second, possibly none, as one segment under FSymbol; this step
  /// cannot fail.
  /// </summary>
  public Flowable BindRestSegment( Compound exp,Frame cframe,Environment env,Globals globals) {
    return AddSegmentBinding(exp,exp,cframe,env,globals);
  }
  public Flowable AddSegmentBinding( Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
    // Returns the extended frame itself, which serves as a single-result stream.
    return cframe=cframe.addBinding(new Binding(SymbolAtoms.FSymbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
  }
  /// <summary>
  /// The second argument must be a ParamListRef form, and its contents go to BindSingleArgument.
  /// </summary>
  public Flowable EvaluateRestExpression( Sexp exp,Frame cframe,Environment env,Globals globals) {
    if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ParamListRef))!=null))
      return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);
    else 
       return KStream.theEmptyStream;
  }
  public Flowable BindSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals) {
    // Requires exactly one element: (ParamListRef p) binds Param to p, while an empty list or
    // (ParamListRef p q) fails.
    if ((!object.ReferenceEquals(exp,Compound.nil)&&object.ReferenceEquals(exp.cdr,Compound.nil))) {
      cframe=(cframe.addBinding(new Binding(SymbolAtoms.ParamSymbol,(Flowable) exp.car)));
      return cframe;
    }
    else {
       return KStream.theEmptyStream;
   }
  }
  /// <summary>
  /// The first argument must be a DotRef form.
  /// </summary>
  public Flowable EvaluateArgument( Sexp exp,Frame cframe,Environment env,Globals globals) {
    if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef))!=null))
      return BindPairArguments(((Compound)exp).cdr,cframe,env,globals);
    else 
       return KStream.theEmptyStream;
  }
  public Flowable BindPairArguments( Compound exp,Frame cframe,Environment env,Globals globals) {
    // For example, (DotRef a b) binds X to a and Y to b, while a form with one or three parts
    // fails.
    if (exp.Length() == 2)
     {
      cframe=(cframe.addBinding(new Binding(SymbolAtoms.XSymbol,(Flowable) exp.car)));
      exp=exp.cdr;
      cframe=(cframe.addBinding(new Binding(SymbolAtoms.YSymbol,(Flowable) exp.car)));
      exp=exp.cdr;
      return cframe;
    }
    else {
       return KStream.theEmptyStream;
   }
  }
  /// <summary>
  /// Continuation entry point for GenericInternalFunction. state holds the remaining arguments, the
  /// environment and globals, and arg is the frame produced by the previous step.
  /// </summary>
  public override Flowable call( int label,
 object[] state,
 Sexp arg) {
    switch(label) {
    case(1): return EvaluateRestArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    case(0): return BindRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
    }
  // Any other label gives null.
  return null;
  }
  /// <summary>
  /// Supplies the branch values for the ifinternalfunction that builds the array initializer.
  /// </summary>
  public override Flowable ifmethod(int label,
 Environment env,
 Globals globals) {
    switch(label) {
    // Label 1 yields a single cached identifier.
    case(1): return env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.z1437!=null?(Compound)CompoundCache.z1437:(Compound)(CompoundCache.z1437=new Compound((Sexp)CompoundCache.m436,(Compound)Compound.nil))),(Flowable)null,globals);
    // Label 2 yields a char constant built from a string node over two cached parts.
    case(2): return env.lookupVariable(SymbolAtoms.CharConstant).apply(env.lookupVariable(SymbolAtoms.StringSymbol).apply((CompoundCache.m442!=null?(Compound)CompoundCache.m442:(Compound)(CompoundCache.m442=new Compound((Sexp)CompoundCache.m440,new Compound((Sexp)CompoundCache.z1441,(Compound)Compound.nil)))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
    }
  return null;
  }
}
}
