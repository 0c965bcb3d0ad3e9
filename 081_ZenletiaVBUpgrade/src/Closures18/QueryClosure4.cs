/*
 * Rewrites matched expression forms into new call expressions through a family of curried
 * closures, with closureid choosing how each one behaves. apply binds its arguments to a fixed
 * pattern and adjoins that frame to the captured environment. It then either returns another
 * QueryClosure4 (ids 0, 2 and 4 lead to 1, 3 and 5) or runs a match chain. The chain tries functor
 * shapes in a set order and builds its result by applying functions looked up in the environment.
 * Matches with several steps continue through call, which GenericInternalFunction and
 * GenericPromise invoke with a label and a saved state array. The finish steps define
 * AbstractClass, MethodName and Result in the adjoined environment and read them back later, so
 * their order matters.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures18 {
[System.Serializable]
public class QueryClosure4: ClosureAtom {
/// <summary>
/// Continuation entry point. The label fixes what state holds and how arg is read. Labels 0–3 and
/// 5–7 get a partial frame in arg and extend or check it against the remaining list or expression
/// saved in state[0]. Label 4 ignores arg because it runs a deferred match whose frame is already
/// in state[1]. Label 8 receives the binding stream and adjoins its first frame.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable resultStream=null;
switch(label) {
case 8 :
// The adjoined environment is stored in the static InternalFunction.addjoinresult before the new
// closure captures it, so every instance writes to that same field.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
resultStream=MakeRestClosure(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 7 :
resultStream=ChainPairMatch((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 6 :
resultStream=ReturnFrameIfEmpty((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 5 :
resultStream=MatchSingleHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 4 :
resultStream=TryMatchCollection((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
case 3 :
resultStream=BindRemainder((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 2 :
resultStream=MatchPredicateItem((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1 :
resultStream=ChainLeadingMatch((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 0 :
resultStream=ReturnFrameIfSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;}
return resultStream;}
/// <summary>
/// Selects the apply behavior. It is set once by the constructor and carried over by getcopy.
/// </summary>
public int closureid=0;
/// <summary>
/// Only cid and the environment are kept; each apply call receives its own globals.
/// </summary>
public QueryClosure4(int cid,Environment env,Globals globals): base(env) {
closureid=cid;}
/// <summary>
/// Each closureid first binds args into a single frame. If that fails, the fallback at the end
/// decides the result. On success, ids 0, 2 and 4 return a further closure capturing the adjoined
/// environment, while ids 1, 3 and 5 compute a final value from it. For example, id 2 given (f)
/// binds NewFunName to f and returns an id 3 closure, which then takes the expression.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable result=null;
Flowable reStream=null;
switch(closureid) {
case 5 :
reStream=BindHeadOnly(args,env,globals);
// Only the first frame is adjoined. This is enough because every binder used here returns either
// one frame or the empty stream.
if(!(reStream==KStream.theEmptyStream)) {
result=DefineAndMatch(env.adjoin((Frame)reStream.getHead()),globals);}
break;
case 3 :
reStream=BindSingleSymbol(args,env,globals);
if(!(reStream==KStream.theEmptyStream)) {
result=RunMainDispatch(env.adjoin((Frame)reStream.getHead()),globals);}
break;
case 1 :
reStream=BindLeadingSymbol(args,env,globals);
if(!(reStream==KStream.theEmptyStream)) {
result=FinishLeadingMatch(env.adjoin((Frame)reStream.getHead()),globals);}
break;
case 4 :
reStream=BindPairThenMatch(args,env,globals);
if(!(reStream==KStream.theEmptyStream)) {
// Outside CallXOperator the first frame is used directly. Under CallXOperator the frame stream is
// flatmapped through label 8, which performs the same adjoin and closure creation for each frame
// and keeps the result a stream.
if(!(exp==MappingSymbols.CallXOperator)) {
result=MakeRestClosure(env.adjoin((Frame)reStream.getHead()),globals);
}
else {
result=reStream.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));}}
break;
case 2 :
reStream=BindHeadSymbol(args,env,globals);
if(!(reStream==KStream.theEmptyStream)) {
result=MakePairClosure(env.adjoin((Frame)reStream.getHead()),globals);}
break;
case 0 :
reStream=BindTripleArgs(args,env,globals);
if(!(reStream==KStream.theEmptyStream)) {
result=MakeTripleClosure(env.adjoin((Frame)reStream.getHead()),globals);}
break;}
// The fallback runs only when the arguments did not fit the pattern. Under CallXOperator the
// result is the empty stream, meaning no solutions.
if(reStream==KStream.theEmptyStream) {
if(exp==MappingSymbols.CallXOperator) {
result=KStream.theEmptyStream;
}
else {
// A symbol passed as exp is returned unchanged. Any other value means the call cannot be handled
// and raises OutOfTheLanguageException.
if(exp is SymbolAtom) {
result=exp;
}
else {
throw new OutOfTheLanguageException(exp);}}}
return result;}
/// <summary>
/// Expects exactly three arguments, the third being an Epair form. For example, (t o (Epair c p1
/// p2)) binds TargetFunName=t, OriginalFunName=o, CondFunc=c and Params=p1 p2. Fewer arguments fail
/// at the nil checks.
/// </summary>
public Flowable BindPairThenMatch(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(exp==Compound.nil) {
return KStream.theEmptyStream;}
cframe=cframe.addBinding(new Binding(MappingSymbols.TargetFunName,(Flowable)exp.car));
exp=exp.cdr;
if(exp==Compound.nil) {
return KStream.theEmptyStream;}
cframe=cframe.addBinding(new Binding(MappingSymbols.OriginalFunName,(Flowable)exp.car));
exp=exp.cdr;
// Passes only when exactly one element is left. An empty rest or a fourth argument gives the empty
// stream.
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
return MatchAndBindRest(exp.car,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchAndBindRest(Sexp exp,Frame cframe,Environment env,Globals globals) {
// A null result from wfeFunctorCheckExpression is treated as no match. Otherwise the cdr of the
// returned compound holds the operands that follow the Epair functor.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.Epair))!=null) {
return BindRestFrame(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindRestFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp==Compound.nil) {
return KStream.theEmptyStream;}
// The first operand becomes CondFunc. Without at least one operand the match fails.
cframe=cframe.addBinding(new Binding(MappingSymbols.CondFunc,(Flowable)exp.car));
exp=exp.cdr;
return BindSegmentSuffix(exp,exp,cframe,env,globals);}
public Flowable BindSegmentSuffix(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
// Params becomes a segment covering the entire remaining list: for (c p1 p2) that is p1 p2, and
// for (c) an empty segment is still bound.
return cframe=cframe.addBinding(new Binding(MappingSymbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}
public Flowable MakeRestClosure(Environment env,Globals globals) {
// Returns the id 5 closure. It captures the environment holding TargetFunName, OriginalFunName,
// CondFunc and Params and waits for the expression.
return new QueryClosure4(5,env,globals);
}
/// <summary>
/// Accepts exactly one argument and binds it as Expression. Zero or two arguments give the empty
/// stream.
/// </summary>
public Flowable BindHeadOnly(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.Expression,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
public Flowable DefineAndMatch(Environment env,Globals globals) {
// Applies CondFunc to the Params elements spliced as its arguments. If the head of the result is
// FALSE, NewFunName is defined as TargetFunName; otherwise it is defined as OriginalFunName. The
// definition is forced before RunMatchChain reads NewFunName.
env.defineVariable(MappingSymbols.NewFunName,env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Compound.nil),null,globals).getHead()==Globals.FALSE?(Sexp)env.lookupVariable(MappingSymbols.TargetFunName):(Sexp)env.lookupVariable(MappingSymbols.OriginalFunName)).forceAllSolutions();
return RunMatchChain(env,globals);}
/// <summary>
/// Tries the clauses in order: AmpCall with a dotted pair and a parameter list, the same plus a
/// trailing TRUE, a dotted pair, an AmpId form, then a bare parameter list. The first clause that
/// yields a frame builds the result; when none match, Expression is wrapped unchanged.
/// </summary>
public Flowable RunMatchChain(Environment env,Globals globals) {
Sexp exp=env.lookupVariable(MappingSymbols.Expression).getHead();
Flowable nsStream=null;
Frame cframe=PairFrame.nil;
// Matches (AmpCall (AmpDot a b) (AmpParamList p...)) with nothing after the parameter list,
// binding SymbolA, SymbolB and Params.
if(!((nsStream=TryMatchHeadClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// Builds Funcall over a Dot of ArrowRes(a) and Id(NewFunName). Its remaining arguments are the
// elements of ForceArgTypes applied to AmpDot(a, b) and Params, spliced in by crossAppend rather
// than nested as one list.
return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals);}
else if(!((nsStream=TryMatchListClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// Reached for (AmpCall (AmpDot a b) (AmpParamList p...) TRUE). It builds the same shape as the
// first clause, but with CallKeyword in place of FuncallKeyword.
return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals);}
else if(!((nsStream=TryMatchPairClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// For (AmpDot x y), only x enters the result: Funcall over Dot(ArrowRes(x), Id(NewFunName)) with
// no further arguments.
return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);}
else if(!((nsStream=TryMatchSingleClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// For (AmpId x) the result is Funcall of Id(NewFunName) alone; the bound x is not part of it.
return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);}
else if(!((nsStream=TryMatchSegmentClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// For (AmpParamList s...), ArrowRes(s) is spliced after Id(NewFunName) as the arguments of
// Funcall.
return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);}
else {
// No clause matched, so an empty frame is adjoined and no new names are bound. Expression is
// passed to ArrowRes together with the value of WithoutMapArrow called with no arguments.
cframe=PairFrame.nil;
env=env.adjoin((Frame)cframe.getHead());
return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals);}}
/// <summary>
/// Any AmpParamList form matches, whatever its operand count, because the segment binder never
/// fails.
/// </summary>
public Flowable TryMatchSegmentClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchSegmentBody(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchSegmentBody(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindSegmentTail(exp,exp,cframe,env,globals);}
public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolS,(Flowable)new SegmentAtom(exp,Compound.nil)));}
public Flowable TryMatchSingleClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) {
return BindSingleItem(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindSingleItem(Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly one operand is required. (AmpId x) binds SymbolX=x, while (AmpId) or (AmpId x y) fail.
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
public Flowable TryMatchPairClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindTwoItems(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindTwoItems(Compound exp,Frame cframe,Environment env,Globals globals) {
// Requires exactly two operands, bound in order as SymbolX and SymbolY.
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
public Flowable TryMatchListClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpCall))!=null) {
return ChainSegmentMatch(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
/// <summary>
/// Matches the first operand as a dotted pair. Each resulting frame then goes through label 7 with
/// the rest of the operands.
/// </summary>
public Flowable ChainSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchTailClause(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
/// <summary>
/// The next operand must be a parameter list. Label 6 then checks that exactly a TRUE remains.
/// </summary>
public Flowable ChainPairMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchNestedClause(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
// Returns the frame only when exactly one element remains and it is equalp to Globals.TRUE. A rest
// of (TRUE) passes; () or (TRUE x) give the empty stream.
if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!exp.car.equalp(Globals.TRUE))) {
return cframe;}
return KStream.theEmptyStream;}
public Flowable TryMatchNestedClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchNestedSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchNestedSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindNestedSegment(exp,exp,cframe,env,globals);}
public Flowable BindNestedSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// First step of the trailing-TRUE clause: the leading operand must be an AmpDot with two items.
/// </summary>
public Flowable TryMatchTailClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindLeftRightPair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindLeftRightPair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// First step of the clause that ends with the parameter list: the AmpCall operands are split into
/// a head pair and a rest.
/// </summary>
public Flowable TryMatchHeadClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpCall))!=null) {
return ChainHeadMatch(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
/// <summary>
/// An empty operand list fails at once. Otherwise the dotted pair is matched and each frame
/// continues through label 5 with the remaining operands.
/// </summary>
public Flowable ChainHeadMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchGuardPair(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
public Flowable MatchSingleHead(Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly one operand must remain, and it must be an AmpParamList form. A trailing TRUE therefore
// makes this clause fail, and the list clause takes over.
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
return TryMatchGuardClause(exp.car,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable TryMatchGuardClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchGuardSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchGuardSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindGuardSegment(exp,exp,cframe,env,globals);}
public Flowable BindGuardSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Matches the head operand as a two-item AmpDot, binding SymbolA and SymbolB for the clause that
/// ends with the parameter list.
/// </summary>
public Flowable TryMatchGuardPair(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindGuardPair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindGuardPair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Binds the single argument of the id 2 closure as NewFunName. Any other argument count fails.
/// </summary>
public Flowable BindHeadSymbol(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.NewFunName,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Returns the id 3 closure over the environment that already has NewFunName. Its own apply then
/// takes the expression.
/// </summary>
public Flowable MakePairClosure(Environment env,Globals globals) {
return new QueryClosure4(3,env,globals);
}
/// <summary>
/// Takes the expression for the id 3 closure. Exactly one argument is accepted.
/// </summary>
public Flowable BindSingleSymbol(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.Expression,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
public Flowable RunMainDispatch(Environment env,Globals globals) {
return RunDispatchChain(env,globals);}
/// <summary>
/// Tries, in order: AmpCall with a pair, a parameter list and TRUE; AmpCall with a pair and a
/// parameter list; a dotted pair; an AmpId form; then a bare parameter list. The first three and
/// the AmpId case compute Result through a finish method that may apply an interface cast. With no
/// match, Id(NewFunName) is returned.
/// </summary>
public Flowable RunDispatchChain(Environment env,Globals globals) {
Sexp exp=env.lookupVariable(MappingSymbols.Expression).getHead();
Flowable nsStream=null;
Frame cframe=PairFrame.nil;
// The trailing-TRUE form is tried first. The two AmpCall shapes differ only by that last element,
// so each input reaches exactly one of them.
if(!((nsStream=TryMatchBindingClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
return FinishPredicateMatch(env,globals);}
else if(!((nsStream=TryMatchFilterClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
return FinishRangeMatch(env,globals);}
else if(!((nsStream=TryMatchRangeClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
return FinishRemainderMatch(env,globals);}
else if(!((nsStream=ChainCountMatch(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
return FinishSegmentMatch(env,globals);}
else if(!((nsStream=TryMatchFinalClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
env=env.adjoin((Frame)nsStream.getHead());
// For (AmpParamList s...), the result is Call over Id(NewFunName) with ArrowRes(s) spliced in as
// arguments.
return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);}
else {
cframe=PairFrame.nil;
env=env.adjoin((Frame)cframe.getHead());
// No clause matched: the result is just Id(NewFunName).
return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals);}}
public Flowable TryMatchFinalClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchFinalSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchFinalSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindFinalSegment(exp,exp,cframe,env,globals);}
public Flowable BindFinalSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolS,(Flowable)new SegmentAtom(exp,Compound.nil)));}
/// <summary>
/// Defines AbstractClass and MethodName from SymbolB, and Result as Id(NewFunName). The definitions
/// are forced in order so that the test that follows can read them.
/// </summary>
public Flowable FinishSegmentMatch(Environment env,Globals globals) {
env.defineVariable(MappingSymbols.AbstractClass,env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.MethodName,env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals)).forceAllSolutions();
// When SymbolX equals CurrentSubName and the current statement is a two-operand AmpEquals or
// AmpSet form, the result is Id of an explicit interface name. That name is built from the full
// interface name of AbstractClass, an atom-table value and MethodName. Otherwise
// CheckForSpecialCast decides between Result and Result cast through
// CastExpressionForStandardXOptionsForInterface.
return (env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.CurrentSubName).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?Globals.FALSE:TestSegmentPresence(env,globals)).getHead()==Globals.FALSE?env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))),null,globals).getHead()==Globals.FALSE?Globals.TRUE.getHead()==Globals.FALSE?Globals.FALSE:(Sexp)env.lookupVariable(MappingSymbols.Result):(Sexp)env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)),null,globals):env.lookupVariable(MappingSymbols.IdKeyword).apply(MUtils.the_sexecuting(MappingSymbols.GenerateExplicitInterfaceName,env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(MUtils.the_sexecuting(MappingSymbols.GetFullInterfaceName,env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(Compound.nil),null,globals).crossCons(AtomTable.m108066.crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);}
/// <summary>
/// Turns a stream match into a boolean. It returns TRUE when the interleaved match on
/// CurrentStatement is not the empty stream, and FALSE otherwise.
/// </summary>
public Flowable TestSegmentPresence(Environment env,Globals globals) {
Sexp exp=env.lookupVariable(MappingSymbols.CurrentStatement).getHead();
Flowable nsStream=null;
Frame cframe=PairFrame.nil;
if(!((nsStream=InterleaveMatches(exp,cframe,env,globals))==KStream.theEmptyStream)) {
return Globals.TRUE;}
else {
nsStream=PairFrame.nil;
return Globals.FALSE;}}
/// <summary>
/// temp keeps the incoming frame. The AmpSet match is wrapped in a GenericPromise with label 4, so
/// it is built only when interleave asks for it, and its results alternate with those of the
/// AmpEquals match.
/// </summary>
public Flowable InterleaveMatches(Sexp exp,Frame cframe,Environment env,Globals globals) {
Frame temp=cframe;
Flowable opStream=null;
opStream=TryMatchSkipClause(exp,cframe,env,globals);
return opStream.interleave(new GenericPromise(this,4,new object[]{exp,temp,env,globals}));}
/// <summary>
/// Target of the label 4 promise: it runs the AmpSet match on the saved expression and frame.
/// </summary>
public Flowable TryMatchCollection(Sexp exp,Frame cframe,Environment env,Globals globals) {
return TryMatchCountClause(exp,cframe,env,globals);}
public Flowable TryMatchCountClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpSet))!=null) {
return BindSkippedPair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindSkippedPair(Compound exp,Frame cframe,Environment env,Globals globals) {
// Needs exactly two operands. Only the first is bound, as SymbolB; the second is stepped over.
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
public Flowable TryMatchSkipClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpEquals))!=null) {
return BindSkippedItems(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindSkippedItems(Compound exp,Frame cframe,Environment env,Globals globals) {
// Same rule as the AmpSet binder: two operands, and the first becomes SymbolB.
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Binds SymbolB to the expression saved by ChainCountMatch, which is the whole AmpId form and not
/// just its operand.
/// </summary>
public Flowable BindRemainder(Sexp exp,Frame cframe,Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp));
return cframe;}
public Flowable ChainCountMatch(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable nextStream=null;
nextStream=TryMatchRemainderClause(exp,cframe,env,globals);
// exp still holds the original form here, because the matcher reassigns only its own parameter.
// Label 3 can therefore bind SymbolB to the full expression.
return nextStream.flatmap(new GenericInternalFunction(this,3,new object[]{exp,env,globals}));}
public Flowable TryMatchRemainderClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) {
return BindRemainderItem(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindRemainderItem(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// For a dotted pair (a b), AbstractClass and MethodName are derived from b, and Result is
/// Dot(ArrowRes(a), Id(NewFunName)). When CheckForSpecialCast is not FALSE, Result is replaced by
/// the cast form.
/// </summary>
public Flowable FinishRemainderMatch(Environment env,Globals globals) {
env.defineVariable(MappingSymbols.AbstractClass,env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.MethodName,env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
// This dot expression is forced and its value is stored as Result.
env.defineVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// Result is read after the optional setVariable, so a cast replacement is what gets returned.
return env.lookupVariable(MappingSymbols.Result);}
public Flowable TryMatchRangeClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindRangePair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindRangePair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Handles (AmpCall (AmpDot a b) (AmpParamList p...)). Result is Funcall over Dot(ArrowRes(a),
/// Id(NewFunName)), followed by the spliced ArrowRes(p). The cast step may then replace it.
/// </summary>
public Flowable FinishRangeMatch(Environment env,Globals globals) {
env.defineVariable(MappingSymbols.AbstractClass,env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.MethodName,env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
// The Funcall form is forced into Result first, because the conditional cast that follows reads
// Result as its input.
env.defineVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
return env.lookupVariable(MappingSymbols.Result);}
public Flowable TryMatchFilterClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpCall))!=null) {
return ChainFilterMatch(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable ChainFilterMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchPredicatePair(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
public Flowable MatchPredicateItem(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
return TryMatchPredicateHead(exp.car,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable TryMatchPredicateHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchPredicateSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchPredicateSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindPredicateSegment(exp,exp,cframe,env,globals);}
public Flowable BindPredicateSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}
public Flowable TryMatchPredicatePair(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindPredicatePair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindPredicatePair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Handles the trailing-TRUE AmpCall form. It matches FinishRangeMatch except that Result uses
/// CallKeyword instead of FuncallKeyword.
/// </summary>
public Flowable FinishPredicateMatch(Environment env,Globals globals) {
env.defineVariable(MappingSymbols.AbstractClass,env.lookupVariable(MappingSymbols.GetComponentId).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.MethodName,env.lookupVariable(MappingSymbols.GetEventName).apply(env.lookupVariable(MappingSymbols.SymbolB).crossCons(Compound.nil),null,globals)).forceAllSolutions();
env.defineVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Params).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
(env.lookupVariable(MappingSymbols.CheckForSpecialCast).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.CurrentModuleName).crossCons(env.lookupVariable(MappingSymbols.MethodName).crossCons(Compound.nil))),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(MappingSymbols.Result,env.lookupVariable(MappingSymbols.CastExpressionForStandardXOptionsForInterface).apply(env.lookupVariable(MappingSymbols.AbstractClass).crossCons(env.lookupVariable(MappingSymbols.Result).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// The returned value is read back after the optional cast has run.
return env.lookupVariable(MappingSymbols.Result);}
public Flowable TryMatchBindingClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpCall))!=null) {
return ChainBindingMatch(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
/// <summary>
/// First operand must be a two-item AmpDot. Label 1 then checks that the rest is a parameter list
/// followed by TRUE.
/// </summary>
public Flowable ChainBindingMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchTrailingPair(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
/// <summary>
/// Label 1 step: the next operand must be an AmpParamList bound as Params. Label 0 then requires
/// exactly a TRUE to remain.
/// </summary>
public Flowable ChainLeadingMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp!=Compound.nil) {
return TryMatchTrailingClause(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
/// <summary>
/// Same test as ReturnFrameIfEmpty. The frame passes only when the remaining list is exactly
/// (TRUE).
/// </summary>
public Flowable ReturnFrameIfSingle(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(exp==Compound.nil||exp.cdr!=Compound.nil||!exp.car.equalp(Globals.TRUE))) {
return cframe;}
return KStream.theEmptyStream;}
public Flowable TryMatchTrailingClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpParamList))!=null) {
return MatchTrailingSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchTrailingSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindTrailingSegment(exp,exp,cframe,env,globals);}
public Flowable BindTrailingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.Params,(Flowable)new SegmentAtom(exp,Compound.nil)));}
public Flowable TryMatchTrailingPair(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) {
return BindTrailingPair(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable BindTrailingPair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolA,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolB,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Requires exactly three arguments, bound in order as ClassName, InterfaceName and MemberName. Any
/// other count gives the empty stream.
/// </summary>
public Flowable BindTripleArgs(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(exp.Length()==3) {
cframe=cframe.addBinding(new Binding(MappingSymbols.ClassName,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.InterfaceName,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(MappingSymbols.MemberName,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Returns the id 1 closure. It keeps the three names and waits for the expression.
/// </summary>
public Flowable MakeTripleClosure(Environment env,Globals globals) {
return new QueryClosure4(1,env,globals);
}
/// <summary>
/// Binds the single expression argument of the id 1 closure.
/// </summary>
public Flowable BindLeadingSymbol(Compound exp,Environment env,Globals globals) {
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
cframe=cframe.addBinding(new Binding(MappingSymbols.Expression,(Flowable)exp.car));
return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Decides how the member call is rewritten. Any AmpCall expression that IsPropertyToSub accepts
/// marks ExpWithArgs and turns MemberName into a property name. When GenerateCsharp is set,
/// explicit interface declarations are generated into ExpInterDecls.
/// </summary>
public Flowable FinishLeadingMatch(Environment env,Globals globals) {
// ExpWithArgs starts as FALSE and is forced now, so that AdvanceRemainingSegment can later set it
// instead of defining it.
env.defineVariable(MappingSymbols.ExpWithArgs,(Flowable)Globals.FALSE).forceAllSolutions();
((TestLeadingMatch(env,globals).getHead()==Globals.FALSE?Globals.FALSE:MUtils.the_sexecuting(MappingSymbols.IsPropertyToSub,env.lookupVariable(MappingSymbols.Expression)).apply(Compound.nil,null,globals)).getHead()==Globals.FALSE?Globals.TRUE:AdvanceRemainingSegment(env,globals)).forceAllSolutions();
// This runs after the possible MemberName rewrite, so the interface declarations are generated
// with the property name when that rewrite happened.
env.defineVariable(MappingSymbols.ExpInterDecls,env.lookupVariable(MappingSymbols.GenerateCsharp).getHead()==Globals.FALSE?Globals.FALSE:MUtils.the_sexecuting(MappingSymbols.GenerateExplicitInterfaceDecls,env.lookupVariable(MappingSymbols.InterfacesManager)).apply(env.lookupVariable(MappingSymbols.ClassName).crossCons(env.lookupVariable(MappingSymbols.InterfaceName).crossCons(env.lookupVariable(MappingSymbols.MemberName).crossCons(Compound.nil))),null,globals)).forceAllSolutions();
// If both flags are FALSE, the empty list is returned. Without interface declarations,
// StandardSubOptions is applied to MemberName and the resulting function to Expression. With them,
// StandardSubOptionsForInterface2 is used in the same two-step way.
return env.lookupVariable(MappingSymbols.ExpWithArgs).getHead()==Globals.FALSE&&env.lookupVariable(MappingSymbols.ExpInterDecls).getHead()==Globals.FALSE?(Flowable)Compound.nil:env.lookupVariable(MappingSymbols.ExpInterDecls).getHead()==Globals.FALSE?Globals.TRUE.getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(MappingSymbols.StandardSubOptions).apply(env.lookupVariable(MappingSymbols.MemberName).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil),null,globals):env.lookupVariable(MappingSymbols.StandardSubOptionsForInterface2).apply(env.lookupVariable(MappingSymbols.MemberName).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Compound.nil),null,globals);}
/// <summary>
/// Returns TRUE for any AmpCall expression, whatever its operands, because the segment binder after
/// the functor check never fails.
/// </summary>
public Flowable TestLeadingMatch(Environment env,Globals globals) {
Sexp exp=env.lookupVariable(MappingSymbols.Expression).getHead();
Flowable nsStream=null;
Frame cframe=PairFrame.nil;
if(!((nsStream=TryMatchLeadingClause(exp,cframe,env,globals))==KStream.theEmptyStream)) {
return Globals.TRUE;}
else {
nsStream=PairFrame.nil;
return Globals.FALSE;}}
public Flowable TryMatchLeadingClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpCall))!=null) {
return MatchLeadingSegment(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;}
public Flowable MatchLeadingSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindLeadingSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// SymbolC covers all operands. Only the existence of this frame is used by TestLeadingMatch.
/// </summary>
public Flowable BindLeadingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolC,(Flowable)new SegmentAtom(exp,Compound.nil)));}
public Flowable AdvanceRemainingSegment(Environment env,Globals globals) {
env.setVariable(MappingSymbols.ExpWithArgs,(Flowable)Globals.TRUE).forceAllSolutions();
// Replaces MemberName with MakePropName applied to an atom-table value and the old MemberName. Its
// caller has already set ExpWithArgs to TRUE.
return env.setVariable(MappingSymbols.MemberName,env.lookupVariable(MappingSymbols.MakePropName).apply(AtomTable.z1107675.crossCons(env.lookupVariable(MappingSymbols.MemberName).crossCons(Compound.nil)),null,globals));}
/// <summary>
/// The copy keeps closureid and takes the given environment, so it behaves the same over the new
/// bindings.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryClosure4(closureid,env,null);}
}}
