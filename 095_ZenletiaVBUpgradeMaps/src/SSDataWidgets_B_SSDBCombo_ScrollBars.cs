/*
 * Rewrites one argument expression by testing its head against clauses in a fixed order. A
 * two-operand DotRef form binds X and Y and yields a rebuilt Dot structure. An AndAssignOperator
 * form whose arguments are a two-operand DotRef plus exactly one more item binds X, Y and Z, maps
 * Z through DispatchPatterns into Value, and yields an AssignOperator application of that
 * structure and Value; any other head yields Compound.nil. Every matcher returns either a frame of
 * bindings or KStream.theEmptyStream as its no-match signal, and callers adjoin the frame to the
 * environment before reading the names back through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps {

  /// <summary>
  /// A serializable closure whose entry point is apply; the environment handed to the base
  /// constructor is the one apply matches its arguments in.
  /// </summary>
  [Serializable()]
       public class SSDataWidgets_B_SSDBCombo_ScrollBars : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
         
       	/// <summary>
       	/// Only forwards the environment; apply reads it back through the inherited env member.
       	/// </summary>
       	public SSDataWidgets_B_SSDBCombo_ScrollBars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
       			base(env) {
         
       }
/// <summary>
/// Entry point when the closure is applied: binds the argument list and hands the resulting
/// environment to EvaluateClauses, whose result is returned unchanged.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // mmpat matches args against the Expression pattern in the closure's environment and returns
    // an extended environment, so the clause methods can read the arguments back as the Expression
    // variable.
    Zenletia.Kablok.Runtime.evaluator.environments.Environment xargs = MUtils.mmpat(SymbolAtoms.Expression, args, env);
    return EvaluateClauses(xargs, globals); 
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only the head of the Expression value is inspected; any further arguments are ignored by
    // both clauses.
    Sexp t1 = env.lookupVariable(SymbolAtoms.Expression).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tflow1 = null;
    // Each clause starts from the empty PairFrame.nil, so bindings made by a failed first clause
    // never reach the second.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame xframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Matchers signal failure by returning the shared empty stream, so a reference comparison with
    // theEmptyStream decides whether the clause applied.
    bool cond1 = ((tflow1 = MatchBindingForm(t1, xframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    if (cond1) { 
// The head of the returned stream is the frame holding X and Y; adjoining it is what lets the
// lookups below resolve those names.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
// Builds Dot applied to a two-item list: ArrowRes applied to (X), then Dot applied to the Id
// results of the cached (LeftAtom) and (RightAtom) lists. Each ?: creates its one-element list on
// first use and stores it in CompoundCache, so later calls reuse the same instance.
return env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.LeftAtomList == null ? CompoundCache.LeftAtomList = new Compound(CompoundCache.LeftAtom, Compound.nil) : CompoundCache.LeftAtomList, null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.RightAtomList == null ? CompoundCache.RightAtomList = new Compound(CompoundCache.RightAtom, Compound.nil) : CompoundCache.RightAtomList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
 }
    else {
        // Second clause: the head must be an AndAssignOperator form whose first argument is a
        // two-operand DotRef and which has exactly one more argument, giving X, Y and Z.
        cond1 = ((tflow1 = MatchFunctorArguments(t1, xframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
// The adjoined frame supplies X and Z, which EvaluateDefinition and DispatchPatterns read.
return EvaluateDefinition(env, globals);
 }
        else {
    tflow1 = xframe1;
// A head matching neither clause produces Compound.nil rather than an exception.
return Compound.nil;
}
}
}
/// <summary>
/// Builds the result for the AndAssignOperator clause; it depends on X and Z already being bound in
/// env by EvaluateClauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // DispatchPatterns runs first and its result is defined as Value; forceAllSolutions is invoked
    // on what defineVariable returns before Value is read on the next line.
    env.defineVariable(SymbolAtoms.ValueSymbol, DispatchPatterns(env, globals)).forceAllSolutions();
    // AssignOperator is applied to a two-item list: the same Dot structure the first clause of
    // EvaluateClauses builds, followed by Value.
    return env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.LeftAtomList == null ? CompoundCache.LeftAtomList = new Compound(CompoundCache.LeftAtom, Compound.nil) : CompoundCache.LeftAtomList, null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.RightAtomList == null ? CompoundCache.RightAtomList = new Compound(CompoundCache.RightAtom, Compound.nil) : CompoundCache.RightAtomList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Maps Z to a replacement by comparing the head of Z with five cached markers in order: Define,
/// Case, Arrow, Separator, Tail. For example, a head equalp to CaseMarker fails the Define test,
/// then the Case test returns the empty frame (not the empty stream), so the result is Id applied
/// to (CaseResultAtom).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPatterns(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Sexp t1 = env.lookupVariable(SymbolAtoms.ZSymbol).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tflow1 = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame xframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Each marker test gets a fresh PairFrame.nil and binds nothing, so adjoining its frame adds
    // no names.
    bool cond1 = ((tflow1 = MatchDefineMarker(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
// Like the other marker branches, the result list is created once and cached in CompoundCache.
return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.DefineResultList == null ? CompoundCache.DefineResultList = new Compound(CompoundCache.DefineResultAtom, Compound.nil) : CompoundCache.DefineResultList, null, globals);
 }
    else {
        cond1 = ((tflow1 = MatchCaseMarker(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.CaseResultList == null ? CompoundCache.CaseResultList = new Compound(CompoundCache.CaseResultAtom, Compound.nil) : CompoundCache.CaseResultList, null, globals);
 }
        else {
        cond1 = ((tflow1 = MatchArrowMarker(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.ArrowResultList == null ? CompoundCache.ArrowResultList = new Compound(CompoundCache.ArrowResultAtom, Compound.nil) : CompoundCache.ArrowResultList, null, globals);
 }
        else {
        cond1 = ((tflow1 = MatchSeparatorMarker(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.SeparatorResultList == null ? CompoundCache.SeparatorResultList = new Compound(CompoundCache.SeparatorResultAtom, Compound.nil) : CompoundCache.SeparatorResultList, null, globals);
 }
        else {
        cond1 = ((tflow1 = MatchTailMarker(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.TailResultList == null ? CompoundCache.TailResultList = new Compound(CompoundCache.TailResultAtom, Compound.nil) : CompoundCache.TailResultList, null, globals);
 }
        else {
        // BindValue accepts any expression, binding it as Other, so every head that is none of the
        // five markers takes this branch.
        cond1 = ((tflow1 = BindValue(t1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (cond1) { 
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tflow1.getHead());
// ArrowRes receives the whole Z value wrapped in a one-element list, not just the head that was
// compared.
return env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(Compound.nil), null, globals);
 }
        else {
    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CompoundCache.UnmatchedPattern);
}
}
}
}
}
}
}
/// <summary>
/// Unconditional match: adds an Other binding for expr to cframe and returns that frame, never the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
		return cframe;
}
/// <summary>
/// Succeeds only when expr equalp the cached TailMarker, returning cframe untouched; otherwise the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!expr.equalp(CompoundCache.TailMarker)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else return cframe;
}
/// <summary>
/// Same test as the other marker matchers, against SeparatorMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!expr.equalp(CompoundCache.SeparatorMarker)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else return cframe;
}
/// <summary>
/// Same test against ArrowMarker; no binding is added on success.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrowMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!expr.equalp(CompoundCache.ArrowMarker)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else return cframe;
}
/// <summary>
/// Same test against CaseMarker.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!expr.equalp(CompoundCache.CaseMarker)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else return cframe;
}
/// <summary>
/// Same test against DefineMarker; DispatchPatterns tries this one first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!expr.equalp(CompoundCache.DefineMarker)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else return cframe;
}
/// <summary>
/// wfeFunctorCheckExpression returns null unless exp is a form headed by AndAssignOperator; on
/// success its cdr, the argument list, is matched by MatchArgumentList.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AndAssignOperator)) != null) {
      return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the first argument as a DotRef form, then chains the remaining arguments into
/// BindSingleArgument through flatmap. The state array order {rest, env, globals} must match the
/// casts in call, which unpacks it for label 0. An empty argument list is a no-match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!(exp == Compound.nil)) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable xnlet1 = MatchOperatorForm(exp.car, cframe, env, globals); 
      return xnlet1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Accepts only a list of exactly one element and binds Z to it. For an AndAssign form with
/// arguments (DotRef a b) c the rest is (c), so Z is c; with no second argument the rest is nil,
/// and with three arguments the cdr is not nil, and both give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
      return cframe;
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Same check as MatchBindingForm: the expression must be a DotRef form, and its arguments are
/// bound as X and Y by BindTwoArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null) {
      return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Requires exactly two arguments; the first becomes X and the second Y, added to cframe in that
/// order. Any other length is a no-match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(exp.Length() == 2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
      exp = exp.cdr;
      return cframe;
    }
    else{
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// First clause matcher: the expression must be headed by DotRef, after which its argument list is
/// handed to BindTwoOperands.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr, SymbolAtoms.DotRef)) != null) {
      return BindTwoOperands(((Compound)expr).cdr, cframe, env, globals);
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Binds X and Y exactly as BindTwoArguments does, and likewise rejects any argument list whose
/// length is not two.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(exp.Length() == 2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
      exp = exp.cdr;
      return cframe;
    }
    else{
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Callback used by GenericInternalFunction: the label picks the continuation, state carries the
/// values captured in MatchArgumentList, and arg is the frame produced by the previous match.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
    switch(label) {
           case 0:{
               // The casts rely on state holding the rest of the argument list, the environment
               // and globals at indexes 0, 1 and 2.
               ret = BindSingleArgument((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
 break;}
    }
    // Any label other than 0 leaves ret as null.
    return ret;
}
  }

}
