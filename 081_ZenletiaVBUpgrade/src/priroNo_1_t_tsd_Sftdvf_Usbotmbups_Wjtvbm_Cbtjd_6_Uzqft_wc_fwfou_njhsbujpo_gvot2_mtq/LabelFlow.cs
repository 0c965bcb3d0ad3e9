/*
 * Rewrites VB sub declarations for event handlers by wrapping their body with header and footer
 * statements, and resolves component references. The closureid fixed at construction picks one
 * clause in apply. Id 1 takes header and footer statements and returns a new id-2 closure over
 * those bindings. Id 2 takes one sub declaration and rebuilds it, id 3 passes header statements to
 * RubyEventCorrectionAddStatements, and id 0 resolves a component reference. Each clause first
 * matches its arguments into a Frame, with KStream.theEmptyStream meaning no match, then evaluates
 * in the closure's env adjoined with that frame by applying functions looked up in the environment
 * to cons lists.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
  /// <summary>
  /// A closure whose behaviour depends only on closureid; env is the captured environment passed to
  /// the ClosureAtom base.
  /// </summary>
  [Serializable] 
public class LabelFlow : ClosureAtom {
  
  /// <summary>
  /// Accepts exactly one argument and binds it to HeaderStatements; zero or several arguments give
  /// the empty stream, which apply treats as no match.
  /// </summary>
  public Flowable MatchAddStatementsArgs(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(Symbols.HeaderStatements, (Flowable) exp.car));
    
      return cframe;}
      
    
    
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Calls RubyEventCorrectionAddStatements with two arguments: the bound header statements and the
  /// result of Segment called with no arguments.
  /// </summary>
  public Flowable EvalAddStatements(Environment env, Globals globals) {
    return env.lookupVariable(Symbols.RubyEventCorrectionAddStatements).apply(env.lookupVariable(Symbols.HeaderStatements).crossCons(env.lookupVariable(Symbols.Segment).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
  }
  
  /// <summary>
  /// Requires exactly two arguments, bound in order to HeaderStatements and FooterStatements; for
  /// example (h f) matches, while (h) or (h f x) fails.
  /// </summary>
  public Flowable MatchCorrectionArgs(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    if(exp.Length() == 2) { cframe = cframe.addBinding(new Binding(Symbols.HeaderStatements, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.FooterStatements, (Flowable) exp.car));
      exp = exp.cdr;
      return cframe;}
      
    
    
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Returns a fresh id-2 closure over env, which here already holds the header and footer
  /// bindings, so the later sub-declaration call can read them.
  /// </summary>
  public Flowable EvalCorrection(Environment env, Globals globals) {return new LabelFlow(2, env, globals);}
  
  /// <summary>
  /// Accepts exactly one argument and binds it to SubDecl.
  /// </summary>
  public Flowable MatchSubDeclArgs(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable) exp.car));
    
      return cframe;}
      
    
    
    return KStream.theEmptyStream;
  }
  
  public Flowable EvalSubDeclCorrection(Environment env, Globals globals) {
    // Replaces the component-name placeholder in the header statements with the name taken from
    // the sub declaration, wrapped in IdSymbol, and forces all solutions. This has to happen
    // before BuildNewSubDecl, which reads HeaderStatements.
    env.setVariable(Symbols.HeaderStatements, env.lookupVariable(Symbols.ReplaceComponentNamePlaceholder).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.GetCompNameFromEventHandler).apply(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)
      , (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals)
      .crossCons(env.lookupVariable(Symbols.HeaderStatements).crossCons(Compound.nil))
      , (Flowable) null, globals)).forceAllSolutions();
    // Same rewrite for the footer statements; it must also finish before NewSubDecl is built on
    // the next line.
    env.setVariable(Symbols.FooterStatements, env.lookupVariable(Symbols.ReplaceComponentNamePlaceholder).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.GetCompNameFromEventHandler).apply(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)
      , (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals)
      .crossCons(env.lookupVariable(Symbols.FooterStatements).crossCons(Compound.nil))
      , (Flowable) null, globals)).forceAllSolutions();
    ((Sexp)(env.defineVariable(Symbols.NewSubDecl, BuildNewSubDecl(env, globals)))).forceAllSolutions();
    // Passes ChangeRubyEventParamsToWfcEvents a Segment of two VbArg entries plus the new sub
    // declaration. Each VbArg gets FALSE, a Constructor of NewEventSenderArg or NewEventArgs, and
    // the cached variable name, so the sender entry comes first and the event-args entry second.
    return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.Segment).apply(
      env.lookupVariable(Symbols.VbArgSymbol).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.NewEventSenderArg).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp)CachedConstants.EventSenderName).crossCons(Compound.nil))), (Flowable) null, globals)
      .crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.NewEventArgs).crossCons(Compound.nil), (Flowable) null, globals).crossCons(((Sexp)CachedConstants.EventArgsVarName).crossCons(Compound.nil))), (Flowable) null, globals)
      .crossCons(Compound.nil))
      , (Flowable) null, globals)
      .crossCons(env.lookupVariable(Symbols.NewSubDecl).crossCons(Compound.nil))
      , (Flowable) null, globals);
  }
  
  /// <summary>
  /// Uses the head of the SubDecl value. If it is a seven-part VbSubDecl, it is rebuilt with every
  /// part kept except the body, which becomes a Seq of header statements, then the old body as one
  /// element, then footer statements. For example, header (a b), body B and footer (c) give Seq(a b
  /// B c). Any other shape returns SubDecl unchanged.
  /// </summary>
  public Flowable BuildNewSubDecl(Environment env, Globals globals) {
    Sexp exp = env.lookupVariable(Symbols.SubDecl).getHead();
    Flowable gotthrough = null;
    Frame cframe = PairFrame.nil;
    if((gotthrough = MatchVbSubDecl(exp, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin(((Frame) gotthrough.getHead()));
      return env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.HeaderStatements).crossAppend(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.FooterStatements).crossAppend(Compound.nil)))
        , (Flowable) null, globals)
        .crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Compound.nil)))))))
        , (Flowable) null, globals);}
      
    else { gotthrough = PairFrame.nil;
      env = env.adjoin(((Frame) gotthrough.getHead()));
      return env.lookupVariable(Symbols.SubDecl);}
  }
  
  /// <summary>
  /// Matches only when wfeFunctorCheckExpression finds VbSubDeclSymbol as the functor; a null
  /// result means no match.
  /// </summary>
  public Flowable MatchVbSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)) != null) {
      return MatchVbSubDeclParts(( (Compound) exp).cdr, cframe, env, globals);}
      
    else {
      return KStream.theEmptyStream;
    }
  }
  
  /// <summary>
  /// Needs exactly seven parts, bound in order to Modifiers, TypeName, MethodName, Args, Imps, Body
  /// and HandlesName, added onto the given cframe.
  /// </summary>
  public Flowable MatchVbSubDeclParts(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(exp.Length() == 7) { cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.TypeName, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
      exp = exp.cdr;
      return cframe;}
      
    
    
    return KStream.theEmptyStream;
  }
  
  /// <summary>
  /// Requires exactly two arguments. The first is bound to CompRef, and the second must satisfy
  /// ComponentNameMatcher through the schema match, whose result is flatmapped so it may yield
  /// several frames.
  /// </summary>
  public Flowable MatchComponentReferenceArgs(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    bool partOK = exp == Compound.nil;
    if(!partOK) { cframe = cframe.addBinding(new Binding(Symbols.CompRef, (Flowable) exp.car));
      exp = exp.cdr;
      }
      
    else { return KStream.theEmptyStream;
    }
    // True when no argument or more than one remains, so only a single remaining argument reaches
    // the schema match.
    partOK = exp == Compound.nil || exp.cdr != Compound.nil;
    if(!partOK) { return new MatchSchArgs().apply(
      new SchMatcherFuncList(new ComponentNameMatcher(env), null), 
      exp.car,
      cframe,
      env,
      globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new ComponentNameMatcher(env), null), 
        exp.car,
        env));}
        
    else { return KStream.theEmptyStream;}
  }
  
  /// <summary>
  /// Applies CaretOperator to the values of Sch and CompRef, in that order.
  /// </summary>
  public Flowable EvalComponentReference(Environment env, Globals globals) {return env.lookupVariable(Symbols.CaretOperator).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.CompRef).crossCons(Compound.nil)), (Flowable) null, globals);}
  
  /// <summary>
  /// Runs once per matched frame when case 0 of apply is called under CallXOperator; state[0]
  /// carries the Globals. Only label 0 is handled, and any other label returns null.
  /// InternalFunction.addjoinresult is reached through the type name, so it is shared and
  /// overwritten on each call before it is read.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable result = null;
    if (label == 0) {
      InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
      result = EvalComponentReference(InternalFunction.addjoinresult, (Globals) state[0]);
    }
    return result;
  }
  
  /// <summary>
  /// Selects the clause that apply runs; only the constructor sets it.
  /// </summary>
  public int closureid = 0;
  public LabelFlow(int cid, Environment env, Globals globals) : base    (env)
{closureid = cid;}
/// <summary>
/// Matches args for the clause chosen by closureid, then evaluates with env adjoined with the head
/// frame. In case 0 a plain call uses only that first frame, while a call with exp equal to
/// CallXOperator evaluates every matched frame lazily through flatmap.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) { Flowable Resultado1 = null, gotthrough = null; switch (closureid) { case 2: gotthrough = MatchSubDeclArgs(args, env, globals); if (gotthrough != KStream.theEmptyStream ) { 
Resultado1 = EvalSubDeclCorrection(env.adjoin(((Frame) gotthrough.getHead())), globals);}

 break;
 case 3: gotthrough = MatchAddStatementsArgs(args, env, globals); if (gotthrough != KStream.theEmptyStream ) { 
Resultado1 = EvalAddStatements(env.adjoin(((Frame) gotthrough.getHead())), globals);}

 break;
 case 1: gotthrough = MatchCorrectionArgs(args, env, globals); if (gotthrough != KStream.theEmptyStream ) { 
Resultado1 = EvalCorrection(env.adjoin(((Frame) gotthrough.getHead())), globals);}

 break;
 case 0: gotthrough = MatchComponentReferenceArgs(args, env, globals); if (gotthrough != KStream.theEmptyStream ) { if (exp != Symbols.CallXOperator) { 
Resultado1 = EvalComponentReference(env.adjoin(((Frame) gotthrough.getHead())), globals);}

 else { { 
Resultado1 = gotthrough.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));}
}

}

 break;
}
// On no match, a CallXOperator call yields the empty stream and a SymbolAtom exp is returned as
// is. Anything else, including the null exp that this class passes in its own applies, throws
// OutOfTheLanguageException.
if (gotthrough == KStream.theEmptyStream) { 
if (exp == Symbols.CallXOperator) { 
Resultado1 = KStream.theEmptyStream;}

else if (exp is SymbolAtom) { 
Resultado1 = exp;}

 else { 
throw new OutOfTheLanguageException(exp);}
}

return Resultado1;}
/// <summary>
/// Keeps the clause id but binds a new environment; the constructor ignores globals, so passing
/// null loses nothing.
/// </summary>
public override ClosureAtom getcopy(Environment env) { return new LabelFlow(closureid, env, null); }
    [Serializable]
	public class ComponentNameMatcher : SchMatcherFunc {
  private Environment env = null;
  
  public ComponentNameMatcher(Environment e) { env = e;}
  
  public Flowable MatchIdSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null) {
      return MatchIdSymbolParts(((Compound) exp).cdr, cframe, env, globals);}
      
    else {
      return KStream.theEmptyStream;
    }
  }
  
  public Flowable MatchIdSymbolParts(Compound exp, Frame cframe, Environment env, Globals globals) {
    // On success, cframe is returned unchanged, so this matcher adds no bindings.
    if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedConstants.ComponentNameKey)) {
      return cframe;}
      
    else {
      return KStream.theEmptyStream;
    }
  }
  
		/// <summary>
		/// Delegates to MatchIdSymbol using the env parameter, not the stored field.
		/// </summary>
		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchIdSymbol(exp, cframe, env, globals);
		}
	
}
}
}
