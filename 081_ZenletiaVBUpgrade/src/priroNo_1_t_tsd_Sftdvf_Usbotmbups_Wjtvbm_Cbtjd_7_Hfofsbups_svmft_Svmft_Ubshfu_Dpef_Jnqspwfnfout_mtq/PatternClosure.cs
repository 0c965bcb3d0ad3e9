/*
 * Turns expressions that match one of four patterns into calls built from functions looked up in
 * the environment. PatternClosure.apply picks a rule by closureid, runs that rule's matcher to get
 * a stream of binding frames, and expands the rule's template in the closure environment adjoined
 * with a frame. Each matcher is a chain of small methods: one step checks a functor form or a
 * keyword, a flatmap hands every resulting frame to call with a numeric label, and call resumes at
 * the next step. A step fails by returning KStream.theEmptyStream and succeeds by returning the
 * frame itself. Of the nested matcher classes, only BindingMatcher and ExpressionMatcher add
 * bindings; SequenceMatcher and ValueMatcher only check shape.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace	Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
/// <summary>
/// Closure holding four rewrite rules, selected by closureid. Each rule owns a matcher entry
/// method, a template expander and a set of call labels; the labels used in apply and in the
/// matcher methods must stay in step with the switch in call.
/// </summary>
[System.Serializable]
public class PatternClosure : ClosureAtom {
/// <summary>
/// Rule selector read by apply: 3 uses MatchFirstArgument, 2 MatchSecondArgument, 1
/// ProcessArgumentSequence and 0 ProcessBodySequence. getcopy carries it over to the copy.
/// </summary>
public int closureid=0;
/// <summary>
/// The environment is passed to the base constructor, and apply, call and getcopy read it back
/// through the inherited env; globals is not stored here.
/// </summary>
public PatternClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
closureid=cid;
}
/// <summary>
/// Matches args with the selected rule and expands its template. With frames and exp equal to
/// ParserSymbols.CallXOperator, the result is the flatmap of the template over every frame; with
/// frames and any other exp, only the first frame is expanded. With no frames, the fallback after
/// the switch decides the result.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable value=null;
Flowable e=null;
bool cond;
// Each case follows the same shape and differs only in matcher, expander and continuation label
// (7, 5, 3 or 1), which call maps back to that case's expander.
switch(closureid){
case 3:
// Rule 3 needs exactly one argument, matched by ExpressionMatcher; the frame also binds Body to
// that whole argument.
e=MatchFirstArgument(args,env,globals);
cond=e==KStream.theEmptyStream;
if(!cond){
// CallXOperator chooses between expanding every frame lazily through call and expanding only the
// head frame at once.
cond=exp==ParserSymbols.CallXOperator;
if(!cond) {
// Only the head of the stream is used, so later alternative matches are ignored in this branch.
value=ExpandAddTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e.getHead())),globals);
} else {
// Label 7 reaches call, which adjoins each frame to env and runs ExpandAddTemplate with the
// globals kept in the state array.
value= e.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));		
}
}
break;
case 2:
// Rule 2 needs exactly one argument, matched by SequenceMatcher, with Body bound to that argument.
e=MatchSecondArgument(args,env,globals);
cond=e==KStream.theEmptyStream;
if(!cond){
cond=exp==ParserSymbols.CallXOperator;
if(!cond) {
value=ExpandSecondTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e.getHead())),globals);
} else {
value= e.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));		
}
}
break;
case 1:
// Rule 1 needs a first argument that is a PercentException form with two operands, followed by
// exactly one argument accepted by BindingMatcher.
e=ProcessArgumentSequence(args,env,globals);
cond=e==KStream.theEmptyStream;
if(!cond){
cond=exp==ParserSymbols.CallXOperator;
if(!cond) {
value=ExpandLetTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e.getHead())),globals);
} else {
value= e.flatmap(new GenericInternalFunction(this,3,new object[]{globals}));		
}
}
break;
case 0:
// Rule 0 has the same first argument as rule 1, but its single following argument goes through
// ValueMatcher, which binds nothing more.
e=ProcessBodySequence(args,env,globals);
cond=e==KStream.theEmptyStream;
if(!cond){
cond=exp==ParserSymbols.CallXOperator;
if(!cond) {
value=ExpandBodyTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e.getHead())),globals);
} else {
value= e.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));		
}
}
break;
}
// Runs for every rule after the switch. With no match, a CallXOperator call yields the empty
// stream, a SymbolAtom exp is returned unchanged, and any other exp raises
// OutOfTheLanguageException.
cond=e==KStream.theEmptyStream;
if(cond){
cond=exp==ParserSymbols.CallXOperator;
if(cond){value=KStream.theEmptyStream;}
else{
// The CallXOperator test comes first, so the symbol passthrough only applies to the other symbols.
cond=exp is SymbolAtom;
if(cond){value=exp;}
else{throw new OutOfTheLanguageException(exp);}
}
}
// For a closureid outside 0 to 3, e stays null, the empty-stream test is false, and null is
// returned.
return value;
}
/// <summary>
/// Succeeds only when args holds exactly one element, e.g. (x) goes on to MatchExpression with x,
/// while () or (x y) return the empty stream. Matching starts from the empty PairFrame.nil.
/// </summary>
public Flowable MatchFirstArgument(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchExpression(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Wraps ExpressionMatcher in a SchMatcherFuncList, runs it through MatchSchArgs and flatmaps the
/// result through SchMatcherInternalFunction with the same list, the Sch symbol, the expression and
/// env.
/// </summary>
public Flowable MatchExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
Flowable v=null;
v= (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new ExpressionMatcher(env),null),exp,env));
// Label 6 sends every frame to AddExpressionBinding with the original argument, so Body always
// holds the whole matched expression.
return v.flatmap(new GenericInternalFunction(this,6,new object[]{exp,env,globals}));			
}
/// <summary>
/// Binds Body to exp in the incoming frame and returns the extended frame as a one-frame success.
/// </summary>
public Flowable AddExpressionBinding(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Body,exp));
return cframe;
}
/// <summary>
/// Expands rule 3 in an environment that already holds the matched frame. Every name is resolved
/// through env.lookupVariable, so the template functions and Body come from the same adjoined
/// environment.
/// </summary>
public Flowable ExpandAddTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable catchFn=env.lookupVariable(ParserSymbols.PercentCatch);
Flowable exceptionFn=env.lookupVariable(ParserSymbols.PercentException);
Flowable userTypeFn=env.lookupVariable(ParserSymbols.PercentUserType);
Compound typeArgs;
// The one-element list holding KeywordAtomTable.ExceptionType is built on first use and kept in
// the static CachedCompound12; ExpandSecondTemplate reads and fills the same slot.
if(KeywordAtomTable.CachedCompound12!=null) typeArgs=KeywordAtomTable.CachedCompound12; else {
typeArgs=new Compound(KeywordAtomTable.ExceptionType,Compound.nil);
KeywordAtomTable.CachedCompound12=typeArgs;
}
// Calls the PercentCatch function with two arguments: the PercentException function applied to
// (the PercentUserType result for the cached list, ExceptionKeyword), and the RemoveSourceEwis
// function applied to the value bound to Body.
return catchFn.apply(exceptionFn.apply(userTypeFn.apply(typeArgs,null,globals).crossCons(((Sexp)KeywordAtomTable.ExceptionKeyword).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.RemoveSourceEwis).apply(env.lookupVariable(ParserSymbols.Body).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Same one-element check as MatchFirstArgument, but the element goes to MatchSecondExpression;
/// empty or longer args give the empty stream.
/// </summary>
public Flowable MatchSecondArgument(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchSecondExpression(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same pipeline as MatchExpression with SequenceMatcher as the matcher; label 4 then binds Body in
/// each frame.
/// </summary>
public Flowable MatchSecondExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
Flowable v=null;
v= (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new SequenceMatcher(env),null),exp,env));
return v.flatmap(new GenericInternalFunction(this,4,new object[]{exp,env,globals}));			
}
/// <summary>
/// Binds Body to the matched argument and returns the extended frame.
/// </summary>
public Flowable AddSecondBinding(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Body,exp));
return cframe;
}
/// <summary>
/// Expands rule 2 with the same catch and exception arguments as ExpandAddTemplate and the same
/// cached type list.
/// </summary>
public Flowable ExpandSecondTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable catchFn=env.lookupVariable(ParserSymbols.PercentCatch);
Flowable exceptionFn=env.lookupVariable(ParserSymbols.PercentException);
Flowable userTypeFn=env.lookupVariable(ParserSymbols.PercentUserType);
Compound typeArgs;
if(KeywordAtomTable.CachedCompound12!=null) typeArgs=KeywordAtomTable.CachedCompound12; else {
typeArgs=new Compound(KeywordAtomTable.ExceptionType,Compound.nil);
KeywordAtomTable.CachedCompound12=typeArgs;
}
// Differs from ExpandAddTemplate only in the second argument to PercentCatch: the value bound to
// Body is passed as it is, without the RemoveSourceEwis call.
return catchFn.apply(exceptionFn.apply(userTypeFn.apply(typeArgs,null,globals).crossCons(((Sexp)KeywordAtomTable.ExceptionKeyword).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.Body).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Matches the first argument as a PercentException form and, through label 2, the remaining
/// arguments with ProcessFunctorCall. An empty args list fails at once.
/// </summary>
public Flowable ProcessArgumentSequence(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchFunctorHead(exp.car,cframe,env,globals);
// The rest of the argument list travels in the state array, and call pairs it with every frame
// from the first step.
return v.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// The remaining list must hold exactly one element, which BindingMatcher must accept; that match
/// adds the Src binding to the frame carrying ExceptionType and ExceptionName.
/// </summary>
public Flowable ProcessFunctorCall(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new BindingMatcher(env),null),exp.car,env));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// wfeFunctorCheckExpression returns null for anything that is not a PercentException form;
/// otherwise the cdr of its result is the operand list given to BindTwoOperands.
/// </summary>
public Flowable MatchFunctorHead(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentException))!=null) {
return BindTwoOperands(((Compound)exp).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly two operands: for (T n), ExceptionType is bound to T and then ExceptionName to n,
/// in that order. One or three operands give the empty stream.
/// </summary>
public Flowable BindTwoOperands(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ExceptionType,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ExceptionName,exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Expands rule 1 from a frame holding ExceptionType, ExceptionName and Src. The PercentException
/// call is made first, and the parts of the guard expression are looked up before they are
/// combined.
/// </summary>
public Flowable ExpandLetTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable catchFn=env.lookupVariable(ParserSymbols.PercentCatch);
Flowable exceptionDecl=env.lookupVariable(ParserSymbols.PercentException).apply(env.lookupVariable(ParserSymbols.ExceptionType).crossCons(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil)),null,globals);
Flowable caretFn=env.lookupVariable(ParserSymbols.Caret);
Flowable schSymbol=env.lookupVariable(ParserSymbols.Sch);
Flowable equalsFn=env.lookupVariable(ParserSymbols.PercentEquals);
Flowable dotFn=env.lookupVariable(ParserSymbols.PercentDot);
// PercentId is applied to the bound ExceptionName; idFn, the same function, is kept separately for
// the SourceMember identifier.
Flowable exceptionId=env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil),null,globals);
Flowable idFn=env.lookupVariable(ParserSymbols.PercentId);
Compound memberArgs;
// The one-element list holding KeywordAtomTable.SourceMember is built once and kept in the static
// CachedCompound13, shared with ExpandBodyTemplate.
if(KeywordAtomTable.CachedCompound13!=null) memberArgs=KeywordAtomTable.CachedCompound13; else {
memberArgs=new Compound(KeywordAtomTable.SourceMember,Compound.nil);
KeywordAtomTable.CachedCompound13=memberArgs;
}
// Calls PercentCatch with the exception declaration and a Caret call on (the Sch value,
// PercentEquals applied to (PercentDot of the name id and the SourceMember id, Src)).
return catchFn.apply(exceptionDecl.crossCons(caretFn.apply(schSymbol.crossCons(equalsFn.apply(dotFn.apply(exceptionId.crossCons(idFn.apply(memberArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.Src).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Same first step as ProcessArgumentSequence, using MatchBodyFunctor; label 0 sends the remaining
/// arguments to MatchBodyForms.
/// </summary>
public Flowable ProcessBodySequence(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchBodyFunctor(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts exactly one remaining argument when ValueMatcher matches it; the frame passes through
/// without new bindings.
/// </summary>
public Flowable MatchBodyForms(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return new MatchSchArgs().apply(new SchMatcherFuncList(new ValueMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new ValueMatcher(env),null),exp.car,env));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same PercentException check as MatchFunctorHead, continuing with BindTwoBodyOperands.
/// </summary>
public Flowable MatchBodyFunctor(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentException))!=null) {
return BindTwoBodyOperands(((Compound)exp).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same two-operand rule as BindTwoOperands: (T n) binds ExceptionType to T and ExceptionName to n,
/// and any other count fails.
/// </summary>
public Flowable BindTwoBodyOperands(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ExceptionType,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ExceptionName,exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Expands rule 0 like ExpandLetTemplate but without Src, since ValueMatcher binds nothing, and
/// without the PercentEquals lookup.
/// </summary>
public Flowable ExpandBodyTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable catchFn=env.lookupVariable(ParserSymbols.PercentCatch);
Flowable exceptionDecl=env.lookupVariable(ParserSymbols.PercentException).apply(env.lookupVariable(ParserSymbols.ExceptionType).crossCons(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil)),null,globals);
Flowable caretFn=env.lookupVariable(ParserSymbols.Caret);
Flowable schSymbol=env.lookupVariable(ParserSymbols.Sch);
Flowable dotFn=env.lookupVariable(ParserSymbols.PercentDot);
Flowable exceptionId=env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Compound.nil),null,globals);
Flowable idFn=env.lookupVariable(ParserSymbols.PercentId);
Compound memberArgs;
if(KeywordAtomTable.CachedCompound13!=null) memberArgs=KeywordAtomTable.CachedCompound13; else {
memberArgs=new Compound(KeywordAtomTable.SourceMember,Compound.nil);
KeywordAtomTable.CachedCompound13=memberArgs;
}
// The Caret call gets (the Sch value, PercentDot of the name id and the SourceMember id) directly,
// with no comparison wrapped around it.
return catchFn.apply(exceptionDecl.crossCons(caretFn.apply(schSymbol.crossCons(dotFn.apply(exceptionId.crossCons(idFn.apply(memberArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Continuation entry for the GenericInternalFunction objects created in this class. Labels 7, 5, 3
/// and 1 expand a template from a stream element; labels 6, 4, 2 and 0 take arg as the frame and
/// state as (expression or list, environment, globals).
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable value=null;
switch(label){
case 7:
// The adjoined environment is written to the static InternalFunction.addjoinresult before use, so
// each expansion overwrites the value left by the previous one.
InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
value=ExpandAddTemplate(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 6:
// Label 6 continues rule 3 by binding Body; state[0] is the argument given to MatchExpression.
value=AddExpressionBinding((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 5:
InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
value=ExpandSecondTemplate(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 4:
value=AddSecondBinding((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 3:
InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
value=ExpandLetTemplate(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 2:
// Label 2 continues rule 1: state[0] holds the arguments after the PercentException form.
value=ProcessFunctorCall((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
value=ExpandBodyTemplate(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 0:
// Label 0 continues rule 0 with the arguments after the PercentException form.
value=MatchBodyForms((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return value;
}
/// <summary>
/// Returns a closure for the same rule bound to the given environment; globals is passed as null
/// because the constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new PatternClosure(closureid,env,null);
}
/// <summary>
/// Accepts PercentCall(PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()),
/// PercentId(GetSourceMethod or SetSourceMethod)), PercentParam(args...)) and binds Params to the
/// final operand list. Each name here is a form accepted by wfeFunctorCheckExpression for that
/// ParserSymbols entry.
/// </summary>
[System.Serializable]
public class ExpressionMatcher : SchMatcherFunc {
/// <summary>
/// Set by the constructor; the match methods use their own env parameter instead.
/// </summary>
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
public ExpressionMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
env=e;
}
/// <summary>
/// Entry point used by MatchSchArgs; the whole match starts at MatchPattern.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return MatchPattern(exp,cframe,env,globals);
}
/// <summary>
/// Strips the outer PercentCall form and passes its operands on; any other form fails.
/// </summary>
public Flowable MatchPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchPatternTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first operand must be the PercentDot part; label 3 checks the remaining operands with
/// MatchAllItems.
/// </summary>
public Flowable MatchPatternTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchLeadingItem(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentDot part; none or two or more fail.
/// </summary>
public Flowable MatchAllItems(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchSegmentItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentParam form, and its operands, possibly none, are kept as they are.
/// </summary>
public Flowable MatchSegmentItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return BindSegmentItems(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentItems(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
return AddSegmentBinding(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Params to a SegmentAtom built from the operand list and Compound.nil, so PercentParam(a b)
/// gives Params holding (a b) and PercentParam() gives an empty segment.
/// </summary>
public Flowable AddSegmentBinding(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Params,new SegmentAtom(exp, Compound.nil)));}
/// <summary>
/// The leading operand must be a PercentDot form; its operands go to MatchLeadingTail.
/// </summary>
public Flowable MatchLeadingItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null) {
return MatchLeadingTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first PercentDot operand must be the PercentCall group; label 2 checks what follows with
/// MatchSingleItem.
/// </summary>
public Flowable MatchLeadingTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchGroupItem(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand must follow the group inside PercentDot.
/// </summary>
public Flowable MatchSingleItem(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchSingleValue(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentId form with exactly one operand, checked in MatchSingleTail.
/// </summary>
public Flowable MatchSingleValue(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchSingleTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable MatchSingleTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchInterleavedItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries GetSourceMethod now and SetSourceMethod through a GenericPromise with label 1, merging
/// both results with interleave. The promise keeps the frame as it was before this step in
/// cframeTemp.
/// </summary>
public Flowable MatchInterleavedItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp=cframe;
Flowable value=null;
value=MatchDelimiter(exp,cframe,env,globals); 
return  value.interleave(new GenericPromise(this,1,new object[]{exp,cframeTemp,env,globals}));
}
/// <summary>
/// Succeeds with the unchanged frame only when exp is equalp to SetSourceMethod.
/// </summary>
public Flowable MatchSeparator(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(KeywordAtomTable.SetSourceMethod)){
return KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Succeeds with the unchanged frame only when exp is equalp to GetSourceMethod.
/// </summary>
public Flowable MatchDelimiter(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(KeywordAtomTable.GetSourceMethod)){
return KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// The group must be a PercentCall form whose first operand is a PercentId.
/// </summary>
public Flowable MatchGroupItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchGroupTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first operand goes to MatchRestItem, and label 0 checks the rest for a single empty
/// PercentParam.
/// </summary>
public Flowable MatchGroupTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchRestItem(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentId inside the group.
/// </summary>
public Flowable MatchOptionalItems(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchOptionalValue(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable MatchOptionalValue(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return MatchEndOfItems(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// A PercentParam with any operand fails; only PercentParam() passes.
/// </summary>
public Flowable MatchEndOfItems(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp==Compound.nil){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The PercentId must hold exactly ErrExpression, checked with equalp.
/// </summary>
public Flowable MatchRestItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchNamedLiteral(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds for the single operand ErrExpression; (ErrExpression x) or any other atom fails.
/// </summary>
public Flowable MatchNamedLiteral(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Labels 3, 2 and 0 resume with arg as the frame and state as (rest of list, env, globals); label
/// 1 is the promise from MatchInterleavedItem and reads all four values from state.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable value=null;
switch(label){
case 3:
value=MatchAllItems((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 2:
value=MatchSingleItem((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
// For the promise, state[1] is the frame saved before the GetSourceMethod test, so both
// alternatives start from the same frame.
value=MatchSeparator((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 0:
value=MatchOptionalItems((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return value;
}
}
/// <summary>
/// Accepts PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()), PercentId(SourceMember
/// or DescriptionMember)). It adds no bindings; it only decides whether the frame survives.
/// </summary>
[System.Serializable]
public class SequenceMatcher : SchMatcherFunc {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
env=e;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return MatchSequence(exp,cframe,env,globals);
}
/// <summary>
/// The outer form must be PercentDot; its operands are checked by MatchSequenceTail.
/// </summary>
public Flowable MatchSequence(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null) {
return MatchSequenceTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first PercentDot operand must be the PercentCall group; label 2 then checks the single
/// PercentId after it.
/// </summary>
public Flowable MatchSequenceTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchOpenItem(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand must follow the group.
/// </summary>
public Flowable MatchSequenceEntry(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchSequenceItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentId form with exactly one operand.
/// </summary>
public Flowable MatchSequenceItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchSequenceRest(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable MatchSequenceRest(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchSequenceHead(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries SourceMember now and DescriptionMember through a GenericPromise with label 1, both from
/// the same starting frame, interleaving the results.
/// </summary>
public Flowable MatchSequenceHead(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp=cframe;
Flowable value=null;
value=MatchStartMarker(exp,cframe,env,globals); 
return  value.interleave(new GenericPromise(this,1,new object[]{exp,cframeTemp,env,globals}));
}
/// <summary>
/// Succeeds with the unchanged frame only when exp is equalp to DescriptionMember.
/// </summary>
public Flowable MatchEndMarker(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(KeywordAtomTable.DescriptionMember)){
return KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Succeeds with the unchanged frame only when exp is equalp to SourceMember.
/// </summary>
public Flowable MatchStartMarker(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!exp.equalp(KeywordAtomTable.SourceMember)){
return KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// The group must be a PercentCall form.
/// </summary>
public Flowable MatchOpenItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchOpenTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Its first operand must be PercentId(ErrExpression); label 0 requires a single empty PercentParam
/// after it.
/// </summary>
public Flowable MatchOpenTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchListHead(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentId inside the group.
/// </summary>
public Flowable MatchListTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchListItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable MatchListItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return MatchListEnd(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Only an operand-free PercentParam passes; PercentParam(x) fails.
/// </summary>
public Flowable MatchListEnd(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp==Compound.nil){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires a PercentId form and checks its operands in MatchEmptyListCheck.
/// </summary>
public Flowable MatchListHead(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchEmptyListCheck(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for the single operand ErrExpression.
/// </summary>
public Flowable MatchEmptyListCheck(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Labels 2 and 0 take arg as the frame and state as (rest of list, env, globals); label 1 is the
/// promise from MatchSequenceHead and reads exp, frame, env and globals from state.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable value=null;
switch(label){
case 2:
value=MatchSequenceEntry((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
value=MatchEndMarker((Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 0:
value=MatchListTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return value;
}
}
/// <summary>
/// Accepts PercentCall(PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()),
/// PercentId(SetSourceMethod)), PercentParam(x)) and binds Src to x, the value ExpandLetTemplate
/// compares against.
/// </summary>
[System.Serializable]
public class BindingMatcher : SchMatcherFunc {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
public BindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
env=e;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return MatchBinding(exp,cframe,env,globals);
}
/// <summary>
/// The outer form must be PercentCall; its operands go to MatchBindingTail.
/// </summary>
public Flowable MatchBinding(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchBindingTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first operand must be the PercentDot part; label 2 checks the trailing PercentParam with
/// MatchBindingList.
/// </summary>
public Flowable MatchBindingTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchBindingKey(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentDot part.
/// </summary>
public Flowable MatchBindingList(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchBindingItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentParam form.
/// </summary>
public Flowable MatchBindingItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return BindOperandValue(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly one PercentParam operand: PercentParam(v) binds Src to v, while PercentParam() or
/// PercentParam(a b) fail.
/// </summary>
public Flowable BindOperandValue(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil)){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Src,exp.car));
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The PercentDot part holds the group and then the method identifier.
/// </summary>
public Flowable MatchBindingKey(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null) {
return MatchBindingKeyTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The group is checked first; label 1 then checks the identifier with MatchBindingEntry.
/// </summary>
public Flowable MatchBindingKeyTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchBindingSymbol(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand must follow the group inside PercentDot.
/// </summary>
public Flowable MatchBindingEntry(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchBindingEntryItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentId form.
/// </summary>
public Flowable MatchBindingEntryItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchBindingTerminator(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Unlike the other matchers, only SetSourceMethod is accepted here, with no alternative.
/// </summary>
public Flowable MatchBindingTerminator(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.SetSourceMethod))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The group must be a PercentCall form.
/// </summary>
public Flowable MatchBindingSymbol(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchBindingNameTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Its first operand must be PercentId(ErrExpression); label 0 requires a single empty PercentParam
/// after it.
/// </summary>
public Flowable MatchBindingNameTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchBindingName(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentId inside the group.
/// </summary>
public Flowable MatchBindingSequence(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchBindingHead(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentParam form.
/// </summary>
public Flowable MatchBindingHead(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return MatchBindingEnd(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Only an operand-free PercentParam passes.
/// </summary>
public Flowable MatchBindingEnd(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp==Compound.nil){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires a PercentId form and checks its operands in MatchBindingCheck.
/// </summary>
public Flowable MatchBindingName(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchBindingCheck(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for the single operand ErrExpression.
/// </summary>
public Flowable MatchBindingCheck(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Each label resumes with arg as the frame produced by the previous step and state as (rest of
/// list, env, globals).
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable value=null;
switch(label){
case 2:
value=MatchBindingList((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
value=MatchBindingEntry((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
value=MatchBindingSequence((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return value;
}
}
/// <summary>
/// Accepts PercentCall(PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()),
/// PercentId(GetSourceMethod)), PercentParam()) and adds no bindings, so rule 0 expands from the
/// exception bindings alone.
/// </summary>
[System.Serializable]
public class ValueMatcher : SchMatcherFunc {
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
public ValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
env=e;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return MatchValue(exp,cframe,env,globals);
}
/// <summary>
/// The outer form must be PercentCall; its operands go to MatchValueTail.
/// </summary>
public Flowable MatchValue(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchValueTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first operand must be the PercentDot part; label 2 requires one empty PercentParam after it.
/// </summary>
public Flowable MatchValueTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchValueHead(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentDot part.
/// </summary>
public Flowable MatchValueEntry(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchValueItem(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
public Flowable MatchValueItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return MatchValueEnd(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The trailing PercentParam must have no operands, unlike BindingMatcher, which needs one.
/// </summary>
public Flowable MatchValueEnd(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp==Compound.nil){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The PercentDot part holds the group and then the method identifier.
/// </summary>
public Flowable MatchValueHead(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null) {
return MatchValueRest(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// The group is checked first; label 1 then checks the identifier with MatchValueCollection.
/// </summary>
public Flowable MatchValueRest(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchValueOpen(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand must follow the group inside PercentDot.
/// </summary>
public Flowable MatchValueCollection(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchValueSymbol(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentId form.
/// </summary>
public Flowable MatchValueSymbol(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchValueLiteral(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Only GetSourceMethod is accepted here.
/// </summary>
public Flowable MatchValueLiteral(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.GetSourceMethod))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The group must be a PercentCall form.
/// </summary>
public Flowable MatchValueOpen(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null) {
return MatchValueOpenTail(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Its first operand must be PercentId(ErrExpression); label 0 requires a single empty PercentParam
/// after it.
/// </summary>
public Flowable MatchValueOpenTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp!=Compound.nil) {
Flowable v=null;
v=MatchValueGroup(exp.car,cframe,env,globals);
return v.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));			
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one operand may follow the PercentId inside the group.
/// </summary>
public Flowable MatchValueCollectionTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
return MatchValueOperand(exp.car,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// That operand must be a PercentParam form.
/// </summary>
public Flowable MatchValueOperand(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null) {
return MatchValueOperandEnd(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Only an operand-free PercentParam passes.
/// </summary>
public Flowable MatchValueOperandEnd(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(exp==Compound.nil){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires a PercentId form and checks its operands in MatchValueGroupEnd.
/// </summary>
public Flowable MatchValueGroup(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null) {
return MatchValueGroupEnd(((Compound)exp).cdr,cframe,env,globals);
} else { 
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for the single operand ErrExpression.
/// </summary>
public Flowable MatchValueGroupEnd(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))){
return cframe;
}else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Each label resumes with arg as the frame produced by the previous step and state as (rest of
/// list, env, globals); a new label added to the matcher methods needs its case here.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable value=null;
switch(label){
case 2:
value=MatchValueEntry((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
value=MatchValueCollection((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
value=MatchValueCollectionTail((Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return value;
}
}
}}
