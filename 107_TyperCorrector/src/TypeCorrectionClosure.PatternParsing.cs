/*
 * Matches type-declaration expressions against fixed head-symbol shapes and binds their parts into
 * frames for the type-correction closure. Each Matches method reads a variable from the
 * environment, hands its head to a parser that checks the head symbol and binds the arguments into
 * a frame started from PairFrame.nil, and turns a non-empty result into Globals.TRUE and
 * KStream.theEmptyStream into Globals.FALSE. Binding helpers return the extended frame itself as
 * the stream, or the empty stream when the argument count does not fit. Reduce methods pass any
 * constant other than FALSE through unchanged, compute a further test on FALSE, and throw on a
 * symbolic condition.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace TyperCorrector{
public partial class TypeCorrectionClosure:ClosureAtom{
/// <summary>
/// Succeeds only for a one-element list: the negated test rejects nil and any list whose cdr is not
/// nil, so (a) binds X to a, while () and (a b) yield the empty stream.
/// </summary>
public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
if(!(exp==(Compound)Compound.nil||exp.cdr!=(Compound)Compound.nil)){
frame=frame.addBinding(new Binding(SymbolCatalog.X,(Flowable)exp.car));
return frame;
}else{
return KStream.theEmptyStream;}
}
public Flowable LookupBoundValue(Environment env,Globals globals){
// Reads the X binding, as made by BindSingleArgument, from the given environment.
return env.lookupVariable(SymbolCatalog.X);
}
/// <summary>
/// Binds the three elements in order to OldStruct, Functor and NewElements, advancing exp one cell
/// after each binding; any length other than three yields the empty stream.
/// </summary>
public Flowable BindThreeArguments(Compound exp,Environment env,Globals globals){
Frame frame=PairFrame.nil;
if(exp.Length()==3){
frame=frame.addBinding(new Binding(SymbolCatalog.OldStruct,(Flowable)exp.car));
exp=exp.cdr;
frame=frame.addBinding(new Binding(SymbolCatalog.Functor,(Flowable)exp.car));
exp=exp.cdr;
frame=frame.addBinding(new Binding(SymbolCatalog.NewElements,(Flowable)exp.car));
exp=exp.cdr;
return frame;
}else{
return KStream.theEmptyStream;}
}
/// <summary>
/// Defines NewStruct in two steps that both branch on IsNull applied to the cached one-element list
/// whose car is nil. When that test gives FALSE, the first step evaluates (Functor nil) through
/// Eval and applies the result to NewElements, and the second replaces NewStruct with nil applied
/// to (OldStruct NewStruct). Otherwise Functor is applied to NewElements directly and the second
/// step leaves NewStruct alone. CompoundCache03 is built on first use and shared afterwards.
/// </summary>
public Flowable DefineResultVariable(Environment env,Globals globals){
((Sexp)env.defineVariable(SymbolCatalog.NewStruct,(env.lookupVariable(SymbolCatalog.IsNull).apply((ComAtomTable.CompoundCache03!=null)?ComAtomTable.CompoundCache03:(ComAtomTable.CompoundCache03=new Compound((Sexp)Compound.nil,(Compound)Compound.nil)),null,globals).getHead()==(Globals.FALSE))?env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(SymbolCatalog.NewElements).crossAppend(Compound.nil),null,globals):env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.NewElements).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
((env.lookupVariable(SymbolCatalog.IsNull).apply((ComAtomTable.CompoundCache03!=null)?ComAtomTable.CompoundCache03:(ComAtomTable.CompoundCache03=new Compound((Sexp)Compound.nil,(Compound)Compound.nil)),null,globals).getHead()!=Globals.FALSE?Globals.FALSE:Globals.TRUE).getHead()==(Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolCatalog.NewStruct,((Sexp)Compound.nil).apply(env.lookupVariable(SymbolCatalog.OldStruct).crossCons(env.lookupVariable(SymbolCatalog.NewStruct).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.NewStruct);
}
/// <summary>
/// Runs the schema matcher with a single DeclarationMatcher over the environment against the head
/// of Decl, then flat-maps each match through the SchVar internal function; the pattern holds when
/// any frame survives.
/// </summary>
public Flowable MatchesSchemaPattern(Environment env,Globals globals){
Sexp pattern=env.lookupVariable(SymbolCatalog.Decl).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if(((result=new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DeclarationMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),pattern,frame,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.SchVar,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DeclarationMatcher(env),(Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),pattern,env)))!=KStream.theEmptyStream)){
return Globals.TRUE;
}else{
result=PairFrame.nil;
return Globals.FALSE;}
}
/// <summary>
/// On FALSE, tests whether IsEmptySegment of RestDim is false, inverting its result, and continues
/// through internal function 4 of this closure with env and globals. Any other constant, such as
/// TRUE, is returned as the result without running that test.
/// </summary>
public Flowable ReduceDelayedCondition(Sexp condition,Environment env,Globals globals){
if((condition.symbolicP()))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if((condition==Globals.FALSE)){
return (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.RestDim).crossCons(Compound.nil),null,globals).getHead()!=(Globals.FALSE)?Globals.FALSE:Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{env,globals}));
}else{
return condition;}
}
/// <summary>
/// Ends a condition chain: FALSE and every other constant come back unchanged, so only the symbolic
/// check has an effect.
/// </summary>
public Flowable ReduceConstantCondition(Sexp condition,Environment env,Globals globals){
if((condition.symbolicP()))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if((condition==Globals.FALSE)){
return Globals.FALSE;
}else{
return condition;}
}
/// <summary>
/// Calls Segment with no arguments twice, once for IsNew and once for ArraySize, so each variable
/// holds the result of its own call.
/// </summary>
public Flowable DefineTwoVariables(Environment env,Globals globals){
((Sexp)env.defineVariable(SymbolCatalog.IsNew,env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
// The first definition is forced before this call, so IsNew is in place before Segment runs for
// ArraySize.
return env.defineVariable(SymbolCatalog.ArraySize,env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil,null,globals));
}
/// <summary>
/// Holds when the head of Decl parses as an AmpDimArray form; the bound frame is used only to
/// decide TRUE or FALSE.
/// </summary>
public Flowable EvaluatePatternPresence(Environment env,Globals globals){
Sexp pattern=env.lookupVariable(SymbolCatalog.Decl).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if(((result=ParseCheckedPattern(pattern,frame,env,globals))!=KStream.theEmptyStream)){
return Globals.TRUE;
}else{
result=PairFrame.nil;
return Globals.FALSE;}
}
public Flowable ParseCheckedPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
// The check returns null when exp is not headed by AmpDimArray; otherwise the cast compound's cdr
// gives the arguments after the head.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpDimArray))!=null){
return ParsePatternArguments(((Compound)((object)exp)).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}
}
public Flowable ParsePatternArguments(Compound exp,Frame cframe,Environment env,Globals globals){
return BindPatternSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds S1 to a segment holding every remaining argument, so any argument count, zero included,
/// matches; the segment parameter is not read.
/// </summary>
public Flowable BindPatternSegment(Compound exp,Compound segment,Frame cframe,Environment env,Globals globals){
return cframe=cframe.addBinding(new Binding(SymbolCatalog.S1,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Holds when the head of OriginalType is an AmpArray form with exactly one argument, which
/// BindSingleElement binds as Type.
/// </summary>
public Flowable MatchesSegmentPattern(Environment env,Globals globals){
Sexp pattern=env.lookupVariable(SymbolCatalog.OriginalType).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if(((result=ParseSegmentPattern(pattern,frame,env,globals))!=KStream.theEmptyStream)){
return Globals.TRUE;
}else{
result=PairFrame.nil;
return Globals.FALSE;}
}
public Flowable ParseSegmentPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpArray))!=null){
return BindSingleElement(((Compound)((object)exp)).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}
}
public Flowable BindSingleElement(Compound exp,Frame cframe,Environment env,Globals globals){
// Uses the same exactly-one-element test as BindSingleArgument: (&array t) binds Type to t, while
// no arguments or two arguments fail.
if(!(exp==(Compound)Compound.nil||exp.cdr!=(Compound)Compound.nil)){
cframe=cframe.addBinding(new Binding(SymbolCatalog.Type,(Flowable)exp.car));
return cframe;
}else{
return KStream.theEmptyStream;}
}
/// <summary>
/// Holds when the interleaved stream for the head of NewType is non-empty, so either alternative
/// matching is enough.
/// </summary>
public Flowable MatchesOrderedPattern(Environment env,Globals globals){
Sexp pattern=env.lookupVariable(SymbolCatalog.NewType).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if(((result=InterleaveWithPromise(pattern,frame,env,globals))!=KStream.theEmptyStream)){
return Globals.TRUE;
}else{
result=PairFrame.nil;
return Globals.FALSE;}
}
public Flowable InterleaveWithPromise(Sexp exp,Frame cframe,Environment env,Globals globals){
// The caller's frame is kept before parsing so that the deferred alternative starts from the same
// bindings as the first one.
Frame savedFrame=cframe;
Flowable stream=null;
stream=ParseJoinedClauses(exp,cframe,env,globals);
// The first alternative is computed now; promise 3, holding exp and the saved frame, supplies the
// rest only when the interleaved stream reaches it.
return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[]{exp,savedFrame,env,globals}));
}
public Flowable ParseInterleaveSource(Sexp exp,Frame cframe,Environment env,Globals globals){
return ParseSequenceClauses(exp,cframe,env,globals);
}
public Flowable ParseSequenceClauses(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpObject))!=null){
return FinishSequenceClauses(((Compound)((object)exp)).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}
}
/// <summary>
/// Matches only an argument-free form: the frame passes through unchanged when nothing follows the
/// head symbol.
/// </summary>
public Flowable FinishSequenceClauses(Compound exp,Frame cframe,Environment env,Globals globals){
if((exp==(Compound)Compound.nil)){
return cframe;
}else{
return KStream.theEmptyStream;}
}
public Flowable ParseJoinedClauses(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpVariant))!=null){
return FinishJoinedClauses(((Compound)((object)exp)).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}
}
/// <summary>
/// As with FinishSequenceClauses, an AmpVariant form matches only when it has no arguments,
/// returning the incoming frame.
/// </summary>
public Flowable FinishJoinedClauses(Compound exp,Frame cframe,Environment env,Globals globals){
if((exp==(Compound)Compound.nil)){
return cframe;
}else{
return KStream.theEmptyStream;}
}
/// <summary>
/// On FALSE the new test is true only when IsDimDecl is FALSE and IsEmptySegment applied to IsType
/// is also FALSE; when IsDimDecl holds, the result is FALSE without calling IsEmptySegment. The
/// outcome continues through internal function 1.
/// </summary>
public Flowable ReduceOrderedCondition(Sexp condition,Environment env,Globals globals){
if((condition.symbolicP()))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if((condition==Globals.FALSE)){
return ((env.lookupVariable(SymbolCatalog.IsDimDecl).getHead()==(Globals.FALSE)?Globals.TRUE:Globals.FALSE).getHead()!=(Globals.FALSE)?(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil),null,globals).getHead()!=(Globals.FALSE)?Globals.FALSE:Globals.TRUE):Globals.FALSE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env,globals}));
}else{
return condition;}
}
public Flowable ReduceSimpleCondition(Sexp condition,Environment env,Globals globals){
if((condition.symbolicP()))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if((condition==Globals.FALSE)){
return Globals.FALSE;
}else{
return condition;}
}
/// <summary>
/// Holds when the head of Decl is headed by AmpDim and its arguments bind through
/// BindNegatedSegment.
/// </summary>
public Flowable MatchesNegatedPattern(Environment env,Globals globals){
Sexp pattern=env.lookupVariable(SymbolCatalog.Decl).getHead();
Flowable result=null;
Frame frame=PairFrame.nil;
if(((result=ParseNegatedPattern(pattern,frame,env,globals))!=KStream.theEmptyStream)){
return Globals.TRUE;
}else{
result=PairFrame.nil;
return Globals.FALSE;}
}
public Flowable ParseNegatedPattern(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpDim))!=null){
return ParseNegatedArguments(((Compound)((object)exp)).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}
}
public Flowable ParseNegatedArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// The argument list is passed both as the expression and as its starting segment.
return BindNegatedSegment(exp,exp,cframe,env,globals);
}
}}
