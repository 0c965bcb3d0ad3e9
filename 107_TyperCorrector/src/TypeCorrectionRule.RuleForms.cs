/*
 * Matches s-expression patterns against a binding frame, in the style of a rule-matching engine.
 * Each matcher returns the frame, possibly with new bindings, on success, or
 * KStream.theEmptyStream on failure. Many forms check a functor symbol with
 * WfeHelper.wfeFunctorCheckExpression, then match its argument list. When a step can yield several
 * frames, the remaining work is wrapped in a tagged GenericInternalFunction or GenericPromise and
 * chained with flatmap or interleave. The largest pattern is an argument rule: an &arg head,
 * leading &optional and &byval markers, a type, a name and an optional default value.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace TyperCorrector{
	public partial class  TypeCorrectionRule : ClosureAtom
	{
/// <summary>
/// Tries the &amp;type/CollectionTypeName match first. It then interleaves those results with a
/// deferred promise tagged 17 that carries the same expression, the original frame and the
/// environment, so the alternative is only computed when the stream is pulled.
/// </summary>
public Flowable EvaluateInterleaved(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 Frame  TMP0001=cframe;Flowable  result=null; result=(Flowable)EvaluateFirstNamed(exp,cframe,env,globals); return result.interleave(new GenericPromise(this,17,new object[]{exp,TMP0001,env,globals}));
}
public Flowable EvaluateBody2(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 return EvaluateSequence(exp,cframe,env,globals);
}
public Flowable EvaluateDelayed(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 return EvaluateNamedForm(exp,cframe,env,globals);
}
/// <summary>
/// Succeeds only for an expression headed by the &amp;type-dot functor. Its argument list is then
/// matched element by element.
/// </summary>
public Flowable EvaluateSequence(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpTypeDot))!=null){ return EvaluateSequenceRest(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateSequenceRest(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // The first element must be an &id form naming VbaLibraryName. The rest of the list goes to the
 // function tagged 15 for each frame produced. An empty argument list yields no solutions.
 if(exp!=Compound.nil){  Flowable result=EvaluateFirstForm(exp.car,cframe,env,globals);return result.flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateSingleForm(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // The list must hold exactly one element, for example (X). Both nil and a list of two or more
 // elements fail.
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil))){ return EvaluateFormBody(exp.car,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateFormBody(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))!=null){ return EvaluateTrivialForm(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateTrivialForm(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // Succeeds only when the argument list is exactly one atom that is equalp to CollectionTypeName.
 // The frame is returned unchanged, so this is a pure test with no bindings. MatchFirstSymbol,
 // MatchNamedSymbol and MatchFirstNamed follow the same shape, each with its own constant.
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil) || !(exp.car.equalp(ComAtomTable.CollectionTypeName)))){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateFirstForm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))!=null){ return MatchFirstSymbol(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable MatchFirstSymbol(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil) || !(exp.car.equalp(ComAtomTable.VbaLibraryName)))){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateNamedForm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType))!=null){ return MatchNamedSymbol(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable MatchNamedSymbol(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil) || !(exp.car.equalp(ComAtomTable.VbaCollectionTypeName)))){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateFirstNamed(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType))!=null){ return MatchFirstNamed(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable MatchFirstNamed(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil) || !(exp.car.equalp(ComAtomTable.CollectionTypeName)))){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable RunTopLevelQuery(Environment  env, Globals  globals){
 // Sets IsATypeChanged to TRUE and forces all solutions of that call before the query runs.
 // GetTypeCollection is applied to two arguments. The first is StringAppend over
 // TyperProjectScopeFullOwner, CurrentModuleNameLower, SymbName and A, with DotSeparator between
 // each neighbour. The second is SegmentFirst applied to SolvedArgs.
 env.setVariable(SymbolCatalog.IsATypeChanged,Globals.TRUE).forceAllSolutions(); return env.lookupVariable(SymbolCatalog.GetTypeCollection).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.TyperProjectScopeFullOwner).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil))))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Entry point for an argument rule whose head is &amp;arg. The whole argument list is handed on,
/// and the first segment starts at its beginning.
/// </summary>
public Flowable EvaluateRuleForm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpArg))!=null){ return EvaluateRuleBody(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateRuleBody(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 return BindRuleSegment(exp,exp,cframe,env,globals);
}
public Flowable BindRuleSegment(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals){
 // Greedily consumes leading &optional markers with no arguments. IsOptional is bound to a
 // SegmentAtom from iseg up to the current position, and setEnd moves that end forward after each
 // match. For (&optional &optional T a), the segment covers both markers and matching resumes at
 // T. The first non-matching element ends the loop with no backtracking. A head result that is not
 // a singleton hands the rest to the function tagged 14.
 Flowable head=null;Frame tmp=cframe; SegmentAtom crmatch=new SegmentAtom(iseg,exp);  cframe=cframe.addBinding(new Binding(SymbolCatalog.IsOptional, crmatch));while(exp!=Compound.nil){ if(!((head=EvaluateRuleHead(exp.car,tmp,env,globals))==KStream.theEmptyStream)){ exp=exp.cdr; if(head.isSingletonStream()){ tmp=(Frame)head.getHead(); } else { Flowable result=head;return result.flatmap(new GenericInternalFunction(this,14,new object[]{exp,iseg,env,globals}));} } else { return EvaluateRuleTail(exp,cframe,env,globals);}crmatch.setEnd(exp);} return EvaluateRuleTail(exp,cframe,env,globals);}
public Flowable EvaluateRuleHead(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 return EvaluateNotForm(exp,cframe,env,globals);
}
public Flowable EvaluateRuleTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 return BindRuleTailSegment(exp,exp,cframe,env,globals);
}
public Flowable BindRuleTailSegment(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals){
 // Same greedy segment scheme as BindRuleSegment, but for &byval markers bound as IsByValFlag.
 // Continuation tag 13 is used for non-singleton results. The frame passed on carries both segment
 // bindings.
 Flowable head=null;Frame tmp=cframe; SegmentAtom crmatch=new SegmentAtom(iseg,exp);  cframe=cframe.addBinding(new Binding(SymbolCatalog.IsByValFlag, crmatch));while(exp!=Compound.nil){ if(!((head=EvaluateRuleTerm(exp.car,tmp,env,globals))==KStream.theEmptyStream)){ exp=exp.cdr; if(head.isSingletonStream()){ tmp=(Frame)head.getHead(); } else { Flowable result=head;return result.flatmap(new GenericInternalFunction(this,13,new object[]{exp,iseg,env,globals}));} } else { return ExtendRuleFrame(exp,cframe,env,globals);}crmatch.setEnd(exp);} return ExtendRuleFrame(exp,cframe,env,globals);}
public Flowable EvaluateRuleTerm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 return EvaluateAssertionForm(exp,cframe,env,globals);
}
public Flowable ExtendRuleFrame(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // Requires two more elements in order. The first must satisfy TType and is bound to T. The second
 // must satisfy TString and is bound to A. A missing element or a failed type check fails the
 // whole rule.
 if(exp!=Compound.nil){ if(AMHelper.isType(SymbolCatalog.TType,exp.car,env,globals)){ cframe=cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));} else { return KStream.theEmptyStream; } exp=exp.cdr; } else { return KStream.theEmptyStream; } if(exp!=Compound.nil){ if(AMHelper.isType(SymbolCatalog.TString,exp.car,env,globals)){ cframe=cframe.addBinding(new Binding(SymbolCatalog.A, exp.car));} else { return KStream.theEmptyStream; } exp=exp.cdr; } else { return KStream.theEmptyStream; } return EvaluateConsequent(exp,cframe,env,globals);
}
public Flowable EvaluateConsequent(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // Handles an optional trailing default. With nothing left, HasDefaultValue becomes FALSE. When
 // one TLang value is left, DefaultValue is bound and (TRUE . nil) yields HasDefaultValue TRUE,
 // while the FALSE branch, (FALSE . exp) with exp non-empty, fails. So exactly one alternative
 // survives. Two or more trailing elements produce no solution.
 if(Compound.nil==exp){ return EvaluateConsequentPair(new Compound(Globals.FALSE,exp),cframe,env,globals);} else { Flowable result=BindConsequentTerm(exp.car,cframe,env,globals); if(result!=KStream.theEmptyStream){ return EvaluateConsequentPair(new Compound(Globals.TRUE,exp.cdr),(Frame)result,env,globals).interleave(EvaluateConsequentPair(new Compound(Globals.FALSE,exp),cframe,env,globals));} else { return EvaluateConsequentPair(new Compound(Globals.FALSE,exp),cframe,env,globals); } }
}
public Flowable BindConsequentTerm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if(AMHelper.isType(SymbolCatalog.TLang,exp,env,globals)){ cframe=cframe.addBinding(new Binding(SymbolCatalog.DefaultValue, exp));} else { return KStream.theEmptyStream; } return cframe;
}
public Flowable EvaluateConsequentPair(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // Binds HasDefaultValue to the car only when the pair's cdr is nil. Callers use this to reject
 // leftover elements.
 if(!(exp==Compound.nil || !(exp.cdr==Compound.nil))){ cframe=cframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, exp.car)); return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateAssertionForm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpByVal))!=null){ return MatchEmptyAfterForm(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable MatchEmptyAfterForm(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // The &byval marker must have no arguments, so (&byval) matches and (&byval x) fails.
 if(exp==Compound.nil){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateNotForm(Sexp  exp, Frame  cframe, Environment  env, Globals  globals){
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpOptional))!=null){ return MatchEmptyList(((Compound)exp).cdr,cframe,env,globals);} else { return KStream.theEmptyStream; }
}
public Flowable MatchEmptyList(Compound  exp, Frame  cframe, Environment  env, Globals  globals){
 // The &optional marker must have no arguments. It binds nothing.
 if(exp==Compound.nil){ return cframe;} else { return KStream.theEmptyStream; }
}
public Flowable EvaluateTopLevel(Compound  exp, Environment  env, Globals  globals){
 // Starts from an empty PairFrame. It processes the first call argument, then hands the remaining
 // arguments to the function tagged 11 for each resulting frame. An empty argument list yields no
 // solutions.
 Frame cf=PairFrame.nil;if(exp!=Compound.nil){ Flowable  result=ProcessCallArguments(exp.car,cf,env,globals);return result.flatmap(new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));} else { return KStream.theEmptyStream; }
}
	}
}
