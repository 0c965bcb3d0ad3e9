/*
 * Implements four clauses of a closure, chosen by closureid in apply. Each clause pattern-matches
 * its argument list into a frame of bindings, adjoins that frame to the captured environment and
 * evaluates a clause body there. The matchers return either a frame or KStream.theEmptyStream, and
 * the empty stream means no match. Clause 3 matches a single AmpId functor expression, binding
 * Name to its argument and Id to the whole expression, and then tests the type chain recorded in
 * the symbol table. Clauses 0 and 1 compute a name string for Id, and clause 2 yields false; when
 * nothing matches, apply falls back on how it was called.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;



namespace Zenletia.VBUpgrade.Closures18
{
  /// <summary>
  /// Each instance holds one closureid selecting the clause apply runs; the environment given to
  /// the base constructor is the env every clause body is adjoined to.
  /// </summary>
  [System.Serializable]
  public class RuleClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    
    /// <summary>
    /// Accepts only a one-element argument list; zero or two or more elements give the empty
    /// stream. Matching starts from PairFrame.nil, so the resulting frame holds only this clause's
    /// bindings.
    /// </summary>
    public Flowable RunFirstArgument(Compound exp, Environment env, Globals globals){
      Frame noBindings = PairFrame.nil;  
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        return FlatMapResults(exp.car, noBindings, env, globals);
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Runs the functor check on exp and, for each frame it yields, calls back into call with label
    /// 0 so BindExpression adds Id. The state array must stay in the order exp, env, globals that
    /// call expects, and it captures exp itself, so Id is bound to the whole functor expression
    /// while Name holds only its argument.
    /// </summary>
    public Flowable FlatMapResults(Sexp exp, Frame cframe, Environment env, Globals globals){
      Flowable res=null;
      res = CheckFunctorArguments(exp, cframe, env, globals);
      return res.flatmap((InternalFunction) new GenericInternalFunction(this, (int) 0, new Object[] {exp, env, globals}));
       }
    
    /// <summary>
    /// Uses the frame addBinding returns and hands it back directly as the single result.
    /// </summary>
    public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals){ 
      cframe = cframe.addBinding(new Binding(MappingSymbols.Id, exp));
      return cframe;      
     }
    
    /// <summary>
    /// wfeFunctorCheckExpression yields null unless exp is headed by the AmpId functor; otherwise
    /// the cdr of what it returns is the argument list.
    /// </summary>
    public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals){ 
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpId )) != null){
        return BindFirstArgument(((Compound) exp).cdr, cframe, env, globals);
       }
      return KStream.theEmptyStream;
     }
    
    /// <summary>
    /// Requires exactly one functor argument and binds Name to it; any other count gives the empty
    /// stream, so clause 3 does not match.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals){
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MappingSymbols.Name, exp.car));
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Steps run in order. IdTypeCont is defined as nil first so it exists even when it is not set
    /// later. IdType is then computed by GetType on the SymbolTable object applied to Id. Only when
    /// IdType is itself a one-argument AmpType expression is IdTypeCont set to the GetType of
    /// IdType. forceAllSolutions makes each step run now.
    /// </summary>
    public Flowable EvaluateRuleBody(Environment env, Globals globals){
      ((Sexp) env.defineVariable(MappingSymbols.IdTypeCont, Compound.nil)).forceAllSolutions();
      ((Sexp) env.defineVariable(MappingSymbols.IdType, MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      ((CheckTailNotEmpty(env, globals).getHead() == Globals.FALSE) ? Compound.nil : env.setVariable(MappingSymbols.IdTypeCont, MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.IdType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      // Returns FALSE at the first failing test: IdType must equal AmpType applied to Name,
      // IdTypeCont must not be null, its head must be a MultipleHashtable, and a Get on it must
      // not be null. TRUE only when all four pass.
      if( env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.IdType).crossCons(env.lookupVariable(MappingSymbols.AmpType).apply(env.lookupVariable(MappingSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE){
        return Globals.FALSE;
       }
      else if( env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.IdTypeCont).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE){
        return Globals.FALSE;
       }
      else if( CheckHeadNotEmpty(env, globals).getHead() == Globals.FALSE){
        return Globals.FALSE;
       }
      else if( env.lookupVariable(MappingSymbols.NullPredicate).apply(MUtils.the_sexecuting(MappingSymbols.Get, env.lookupVariable(MappingSymbols.IdTypeCont)).apply(AtomTable.z1108725 == null ? AtomTable.z1108725 = new Compound(AtomTable.m108724, Compound.nil) : AtomTable.z1108725, null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE){
        return Globals.FALSE;
       }
      return Globals.TRUE;      
     }
    
    /// <summary>
    /// Reads the head of IdTypeCont and maps RequireType's result to TRUE for a frame and FALSE for
    /// the empty stream; the frame itself is discarded.
    /// </summary>
    public Flowable CheckHeadNotEmpty(Environment env, Globals globals){ 
      Sexp expr = env.lookupVariable( MappingSymbols.IdTypeCont ).getHead();
      Flowable result = null;
      Frame noBindings = PairFrame.nil;
      if( (result = RequireType(expr, noBindings, env, globals)) != KStream.theEmptyStream ){
        return Globals.TRUE;
       }
      return Globals.FALSE;     
     }
    
    /// <summary>
    /// AMHelper.isType decides whether expr has type MultipleHashtable; a match returns the frame
    /// unchanged.
    /// </summary>
    public Flowable RequireType(Sexp expr, Frame cframe, Environment env, Globals globals){ 
      if ((AMHelper.isType( MappingSymbols.MultipleHashtable, expr, env, globals))) {
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Checks whether the head of IdType is an AmpType functor expression with exactly one
    /// argument; the SymbolX binding made while matching is dropped and only TRUE or FALSE comes
    /// back.
    /// </summary>
    public Flowable CheckTailNotEmpty(Environment env, Globals globals){ 
      Sexp expr = env.lookupVariable( MappingSymbols.IdType ).getHead();
      Flowable result = null;
      Frame noBindings = PairFrame.nil;
      if( (result = MatchFunctorTail(expr, noBindings, env, globals)) != KStream.theEmptyStream ){
        return Globals.TRUE;
       }
      return Globals.FALSE;     
     }
    
    /// <summary>
    /// Same shape as CheckFunctorArguments, but with the AmpType functor and binding SymbolX
    /// instead of Name.
    /// </summary>
    public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals){
      if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpType )) != null){
        return BindTailArgument(((Compound) exp).cdr, cframe, env, globals);
       }
      return KStream.theEmptyStream;
     }
    
    public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals){
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, exp.car));
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Clause 2 pattern: any one-element argument list matches with no bindings.
    /// </summary>
    public Flowable BuildEmptyFrame(Compound exp, Environment env, Globals globals){ 
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Clause 2 body ignores the environment and yields FALSE.
    /// </summary>
    public Flowable ReturnFalse(Environment env, Globals globals){ 
      return Globals.FALSE;      
     }
    
    /// <summary>
    /// Clause 1 pattern: binds Id to the single argument.
    /// </summary>
    public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals){
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MappingSymbols.Id, exp.car));
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Yields CompleteName of Id as it is when CharacterType of Id is null, or when CompleteName of
    /// Id has no entry in TypedFunctions. Otherwise it appends AtomTable.m108700 with StringAppend.
    /// CompleteName is evaluated anew in each branch.
    /// </summary>
    public Flowable ExecuteAppendPath(Environment env, Globals globals){ 
      return (( env.lookupVariable( MappingSymbols.NullPredicate ).apply( MUtils.the_sexecuting(MappingSymbols.CharacterType, env.lookupVariable(MappingSymbols.Id)).crossCons(Compound.nil), null, globals ).getHead() != Globals.FALSE ) ? MUtils.the_sexecuting( MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Id) ) : (( env.lookupVariable( MappingSymbols.NullPredicate ).apply( env.lookupVariable(MappingSymbols.Gethash).apply(MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Id)).crossCons(env.lookupVariable(MappingSymbols.TypedFunctions).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals ).getHead() != Globals.FALSE ) ? MUtils.the_sexecuting( MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Id) ) : env.lookupVariable(MappingSymbols.StringAppend).apply(MUtils.the_sexecuting(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.Id)).crossCons(((Sexp) AtomTable.m108700).crossCons(Compound.nil)), null, globals)));      
     }
    
    /// <summary>
    /// Clause 0 pattern, the same as BindSingleFrame.
    /// </summary>
    public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals){ 
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(MappingSymbols.Id, exp.car));
        return cframe;
       }  else {
        return KStream.theEmptyStream;
       }  
     }
    
    /// <summary>
    /// Same three-way choice as ExecuteAppendPath, but yields IdName of Id. It looks up
    /// TypedFunctions under the name that GetCompleteName on SymbolTable gives for Id.
    /// </summary>
    public Flowable ExecuteAlternatePath(Environment env, Globals globals){ 
      return (( env.lookupVariable( MappingSymbols.NullPredicate ).apply( MUtils.the_sexecuting(MappingSymbols.CharacterType, env.lookupVariable(MappingSymbols.Id)).crossCons(Compound.nil), null, globals ).getHead() != Globals.FALSE ) ? MUtils.the_sexecuting( MappingSymbols.IdName, env.lookupVariable(MappingSymbols.Id) ) : (( env.lookupVariable( MappingSymbols.NullPredicate ).apply( env.lookupVariable(MappingSymbols.Gethash).apply(MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.TypedFunctions).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals ).getHead() != Globals.FALSE ) ? MUtils.the_sexecuting( MappingSymbols.IdName, env.lookupVariable(MappingSymbols.Id) ) : env.lookupVariable(MappingSymbols.StringAppend).apply(MUtils.the_sexecuting(MappingSymbols.IdName, env.lookupVariable(MappingSymbols.Id)).crossCons(((Sexp) AtomTable.m108700).crossCons(Compound.nil)), null, globals)));      
     }
    
    /// <summary>
    /// Continuation target of GenericInternalFunction: label picks the step and state holds the
    /// values captured when that function was built.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg){
      Flowable res=null;
      switch( label ){
      case 0:
        res = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
      case 1:
        // The adjoined environment goes through the static InternalFunction.addjoinresult and is
        // read straight back, so nothing may run between these lines that writes that field. env
        // is the closure's own field.
        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
        res = EvaluateRuleBody(InternalFunction.addjoinresult, (Globals) state[0]);
        break;
      }
      return res;
     }
    /// <summary>
    /// Set only by the constructor and carried over by getcopy.
    /// </summary>
    public int closureid = 0;
    public RuleClosure2(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
       }
    /// <summary>
    /// exp is compared with MappingSymbols.CallXOperator. Under that operator clause 3 evaluates
    /// its body for every matching frame; otherwise it uses only the first frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals){
      Flowable res = null;
      Flowable frames = null;
      switch(closureid){
      
        case 3:
          frames = RunFirstArgument(args, env, globals);
          if(!((Flowable) frames == KStream.theEmptyStream)){
            if(!((Flowable) exp == (Flowable) MappingSymbols.CallXOperator)){
              res = EvaluateRuleBody((Environment) env.adjoin((Frame) ((Flowable) frames).getHead()), globals);
             }  else {
              // Each frame passes through call label 1, so the results form a stream with one
              // entry per frame.
              res = (Flowable) frames.flatmap((InternalFunction) new GenericInternalFunction(this, (int) 1, new Object[] {globals}));
             }
           }
          break;
      
        case 2:
          frames = BuildEmptyFrame(args, env, globals);
          if(!((Flowable) frames == KStream.theEmptyStream)){
            res = ReturnFalse((Environment) env.adjoin((Frame) ((Flowable) frames).getHead()), globals);
           }
          break;
      
        case 1:
          frames = BindSingleFrame(args, env, globals);
          if(!((Flowable) frames == KStream.theEmptyStream)){
            res = ExecuteAppendPath((Environment) env.adjoin((Frame) ((Flowable) frames).getHead()), globals);
           }
          break;
      
        case 0:
          frames = BindHeadFrame(args, env, globals);
          if(!((Flowable) frames == KStream.theEmptyStream)){
            res = ExecuteAlternatePath((Environment) env.adjoin((Frame) ((Flowable) frames).getHead()), globals);
           }
          break;
      
      }
      // No match: the call operator gets the empty stream, a symbol exp is returned unchanged, and
      // anything else throws. For a closureid outside 0 to 3, frames stays null, this block is
      // skipped and null is returned.
      if(((Flowable) frames == KStream.theEmptyStream)){
        if(((Flowable) exp == (Flowable) MappingSymbols.CallXOperator)){
          res = KStream.theEmptyStream;
         }  else if(((Flowable) exp is SymbolAtom)){
          res = exp;
         }  else {
          throw new OutOfTheLanguageException(exp);
         }
       }
      return res;
     }
    
    /// <summary>
    /// globals is passed as null, which the constructor does not keep; only closureid and the new
    /// env carry over.
    /// </summary>
    public override ClosureAtom getcopy(Environment env){ return new RuleClosure2(closureid, env, (Globals) null);}
   }
  
}
