/*
 * Implements a rewrite-rule closure whose apply method picks one of four bodies by closureid. Body
 * 0 splits a two-element argument list into conditions and a statement and builds a case form.
 * Body 1 rewrites the argument segment and passes it to the return marker, and bodies 2 and 3 bind
 * the segment and then call the break marker. Each body builds a frame from the arguments and runs
 * its continuation in the closure environment extended by that frame, mapping over every frame
 * through call when exp is CallxOperatorAtom. When no frame results, it yields the empty stream,
 * returns a symbol exp unchanged, or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
[System.Serializable]
public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Starts from the empty frame PairFrame.nil, so the frame returned holds only the binding added by
/// EvaluateWithFrame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    return EvaluateWithFrame(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
                                ) {
    // Binds ParametrosAtom to a SegmentAtom wrapping the whole argument list, so the continuation
    // sees all arguments as one segment. The extended frame itself is the returned flowable, and
    // apply reads it back with getHead.
    return cframe =     cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ParametrosAtom,   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSearch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    // The lookup runs in the environment that apply or call extended with the frame, so the
    // BreakMarker procedure is called with no arguments and a null exp after ParametrosAtom has
    // been bound.
    return env.lookupVariable(VbStatementSymbols.BreakMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);

}
/// <summary>
/// Same frame-building path as Evaluate. Case 2 of apply pairs it with ContinueAlternatives instead
/// of ContinueSearch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    return EvaluateAlternativeWithFrame(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeWithFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
                                ) {
    // Same ParametrosAtom binding as EvaluateWithFrame.
    return cframe =     cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ParametrosAtom,   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAlternatives (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    // Same BreakMarker call as ContinueSearch. It is reached from case 2 of apply or from label 1
    // of call.
    return env.lookupVariable(VbStatementSymbols.BreakMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);

}
/// <summary>
/// Starts from an empty frame like Evaluate, but the segment is bound under ExpressionPredicate
/// rather than ParametrosAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    return EvaluateBindingWithFrame(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingWithFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
                                ) {
    return cframe =     cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ExpressionPredicate,   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectAll (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    // Wraps the ExpressionPredicate segment in a one-element list and passes it to ResRewrite.
    // crossAppend with nil turns the rewritten result into an argument list, which is then handed
    // to the ReturnMarker procedure.
    return env.lookupVariable(VbStatementSymbols.ReturnMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ExpressionPredicate).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Only an argument list of exactly two elements matches. For (c s), CondsAtom gets c and
    // StmtAtom gets s. Any other length gives the empty stream, which sends apply to its fallback
    // at the end.
    if ( exp.Length() == 2 ) {
 // exp is advanced to its cdr between the two bindings, so StmtAtom receives the second element
 // rather than the first.
 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.CondsAtom, exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.StmtAtom, exp.car)); return cframe;

    }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Defines ModifiedStatementAtom before building the result. When GenerateCsharpAtom is not FALSE
/// and HasSolution is FALSE, the statement is passed through AddReturnAtTheEndAtom. Otherwise the
/// statement is kept as it is. The definition's result is forced with forceAllSolutions, so the
/// lookup of ModifiedStatementAtom below finds it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNot (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbStatementSymbols.ModifiedStatementAtom,(((env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(HasSolution(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(VbStatementSymbols.StmtAtom):env.lookupVariable(VbStatementSymbols.AddReturnAtTheEndAtom).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    // Builds the CaseMarker call from the rewritten conditions, followed by a one-element list
    // that holds the rewritten modified statement. The order is conditions first, then the
    // statement.
    return env.lookupVariable(VbStatementSymbols.CaseMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ModifiedStatementAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

}
/// <summary>
/// Answers whether the bound statement already has the required shape, returning TRUE when
/// MatchType yields a non-empty stream and FALSE otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals                            ) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbStatementSymbols.StmtAtom).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
    // The assignment keeps MatchType's stream in stream, and the comparison tests it against the
    // empty-stream singleton by reference.
    if ( ( ( stream = MatchType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )  ) {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

}
/// <summary>
/// Checks expr against the RBlockEndingWithReturnBreakGotoAtom type through AMHelper.isType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
                               ) {
    // On a failed type check the empty stream signals no match. On success the incoming frame is
    // passed back unchanged.
    if ( !( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbStatementSymbols.RBlockEndingWithReturnBreakGotoAtom, expr, env, globals)  )  ) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
  return cframe;

}
/// <summary>
/// Continuation entry for the GenericInternalFunction objects built in apply. Label 2 serves
/// closure 3, label 1 serves closure 2, and label 0 serves closure 1. arg carries a frame from the
/// mapped stream, and state[0] holds the Globals captured when apply built the function.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__ = null;
    
  switch(label){
    case 2:
// The adjoined environment is stored in InternalFunction.addjoinresult as well as passed on. Each
// label follows this same pattern with its own continuation.
__result__ = ContinueSearch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
    case 1:
__result__ = ContinueAlternatives(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
    case 0:
__result__ = CollectAll(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
    }

    return __result__;

  }
  /// <summary>
  /// Selects which rule body apply runs: 0 to 3, as set by the constructor and carried over by
  /// getcopy.
  /// </summary>
  public int closureid = 0;
  
  /// <summary>
  /// Only env reaches the base class. globals is not kept, so getcopy passes null for it.
  /// </summary>
  public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
    closureid = cid;
  }
  /// <summary>
  /// Each case first builds a frame stream from args. A non-empty stream either continues directly
  /// with its head frame or, when exp is CallxOperatorAtom, is flatmapped through call so that
  /// every frame is continued. args1 stays the empty stream when nothing matched, which the check
  /// after the switch handles.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__ = null;
    
Zenletia.Kablok.Runtime.evaluator.streams.Flowable args1 = null;
    switch(closureid){
      case 3:
args1 = Evaluate(args, env, globals);
        if(args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // exp is compared by reference with the CallxOperatorAtom marker. Any other value takes
        // only the first frame.
        if(exp != VbStatementSymbols.CallxOperatorAtom){
        __result__ = ContinueSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);
}
else{
        // Label 2 routes each frame through call back to ContinueSearch, and globals travels in
        // the state array.
        __result__ = args1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
}
}
        break;
      case 2:
args1 = EvaluateAlternative(args, env, globals);
        if(args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        if(exp != VbStatementSymbols.CallxOperatorAtom){
        __result__ = ContinueAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);
}
else{
        __result__ = args1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
}
}
        break;
      case 1:
args1 = EvaluateBinding(args, env, globals);
        if(args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        if(exp != VbStatementSymbols.CallxOperatorAtom){
        __result__ = CollectAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);
}
else{
        __result__ = args1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
}
}
        break;
      case 0:
// Unlike the other cases, a match here always continues with the head frame through EvaluateNot,
// whatever exp is.
args1 = ParseTwoArgs(args, env, globals);
        if(args1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

                __result__ = EvaluateNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args1.getHead()), globals);
}
          break;
      }
    // Fallback when no case produced a frame. For example, closure 0 given three arguments ends
    // here and returns exp if exp is a symbol.
    if(args1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
    if(exp == VbStatementSymbols.CallxOperatorAtom){
    __result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
    else{
    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ){
    __result__ = exp;
}
    else{
      // exp here is neither the CallxOperatorAtom marker nor a SymbolAtom, so the input is
      // reported through OutOfTheLanguageException.
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
}
}

    return __result__;
  }
  /// <summary>
  /// Rebinds the same rule body to a new environment. Only closureid is carried over.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
    return new RuleClosure2(closureid,env,null);
  }
}
}
