/*
 * Rewrites one call expression into a new call form. apply binds its arguments to the expression
 * variable, then tries two operand patterns in order against the bound expression, each pattern a
 * chain of matchers that extend a binding frame. On the first pattern that matches, the first
 * resulting frame is adjoined to the environment. A resolver then logs a behaviour note and builds
 * a funcall of a Find member, and the second resolver adds a computed options argument.
 * Continuations created with integer labels re-enter through call and ifmethod, which dispatch on
 * those labels, so labels and state layouts must stay in step with their creation sites.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure atom whose matchers return either an extended Frame or KStream.theEmptyStream, so
/// callers test for that stream to detect failure.
/// </summary>
[Serializable]
public class RichTextLib_RichTextBox_Span:ClosureAtom {
public RichTextLib_RichTextBox_Span(Environment env):base(env) {
}
/// <summary>
/// mmpat matches args against the expression pattern in the closure's own environment. The
/// resulting environment, not this.env, carries the bound expression into resolution.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env = null;
env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,this.env);
return ResolveFirstClause(env,globals);
}
public Flowable ResolveFirstClause(Environment env,Globals globals) {
// The expression to rewrite is the head of the bound value. Matching starts from an empty frame.
Sexp context = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
Flowable cframe = null;
Frame startFrame = PairFrame.@nil;
// Order matters: the first pattern (a one-element parameter list) is tried before the second (two
// or three elements). Only the head of the frame stream is adjoined, so any later solutions are
// ignored.
if(((cframe = UnwrapFirstClause(context,startFrame,env,globals))!=KStream.theEmptyStream)) {
env = env.adjoin(((Frame)(cframe.getHead())));
System.Object secondClauseResult = ResolveSecondClause(env,globals);
return (Flowable)secondClauseResult;
}
if(((cframe = UnwrapOperands(context,startFrame,env,globals))!=KStream.theEmptyStream)) {
env = env.adjoin(((Frame)(cframe.getHead())));
System.Object optionsClauseResult = ResolveOptionsClause(env,globals);
return (Flowable)optionsClauseResult;
}
{
// Neither pattern matched, so the result is the empty Compound. Resetting cframe has no effect on
// it.
cframe = PairFrame.@nil;
return Compound.@nil;
}
}
public Flowable ResolveOptionsClause(Environment env,Globals globals) {
// The note is built from the cached (Span Find) list, which is created on first use and shared
// with ResolveSecondClause. forceAllSolutions runs the logging eagerly before the result is built.
env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(((RichTextMappings.CompoundMap005!=null)?RichTextMappings.CompoundMap005:(RichTextMappings.CompoundMap005=new Compound(((Sexp)(RichTextMappings.SpanName)),new Compound(((Sexp)(RichTextMappings.FindName)),((Compound)(Compound.@nil)))))),null,globals).forceAllSolutions();
// Builds funcall((arrowres x).(id Find), forcetype(string, str), options). The options value
// starts from For == TRUE, is passed through the label 5 continuation, and its outcome is handed
// to the if-continuation with labels 64 and 63.
return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.@nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013!=null)?RichTextMappings.CompoundMap013:(RichTextMappings.CompoundMap013=new Compound(((Sexp)(RichTextMappings.FindName)),((Compound)(Compound.@nil))))),null,globals).crossCons(Compound.@nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(Compound.@nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons(Compound.@nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons(((Sexp)(Globals.TRUE)).crossCons(Compound.@nil)),null,globals).flatmap(new GenericInternalFunction(this,5,new System.Object[] {env,globals})).flatmap(new ifinternalfunction(64,63,this,env,globals)).crossCons(Compound.@nil))),null,globals);
}
/// <summary>
/// Label 5 continuation, receiving the result of For == TRUE. A symbolic result throws because the
/// branch must be known now. FALSE triggers a second test, For == the default value, whose result
/// goes to label 4. Any other value passes through unchanged.
/// </summary>
public Flowable EvaluateCondition(Sexp arg,Environment env,Globals globals) {
if(arg.symbolicP()) {
throw new UnknownErrorException("Condition not reducible to constant");
}
if(((Boolean)(arg==Globals.FALSE))) {
return new GenericInternalFunction(this,4,new System.Object[] {env,globals}).flatmap(env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply(Compound.@nil,null,globals).crossCons(Compound.@nil)),null,globals));
}
{
return arg;
}
}
/// <summary>
/// Label 4: same symbolic guard, but FALSE is returned as is. Together with label 5 this yields
/// TRUE when For equals TRUE or the default value.
/// </summary>
public Flowable ConstantCondition(Sexp arg,Environment env,Globals globals) {
if(arg.symbolicP()) {
throw new UnknownErrorException("Condition not reducible to constant");
}
if(((Boolean)(arg==Globals.FALSE))) {
return Globals.FALSE;
}
{
return arg;
}
}
/// <summary>
/// Entry of the second pattern. A non-null match means exp is a CallMarker form, and its cdr is the
/// operand list.
/// </summary>
public Flowable UnwrapOperands(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallMarker);
if(!(((Boolean)(matched==null)))) {
return EvaluateOperandList(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// An empty operand list fails. Otherwise the first operand must be a dot form, and each frame it
/// yields continues at label 3 with the remaining operands.
/// </summary>
public Flowable EvaluateOperandList(Compound exp,Frame cframe,Environment env,Globals globals) {
{
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
}
return new GenericInternalFunction(this,3,new System.Object[] {exp.cdr,env,globals}).flatmap(UnwrapTailOperand(exp.car,cframe,env,globals));
}
/// <summary>
/// Label 3: the second operand must be a parameter list. Each frame it yields goes to label 2 with
/// whatever operands follow.
/// </summary>
public Flowable ChainSecondOperand(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
return new GenericInternalFunction(this,2,new System.Object[] {exp.cdr,env,globals}).flatmap(UnwrapHeadOperand(exp.car,cframe,env,globals));
}
/// <summary>
/// Label 2: binds all remaining operands, possibly none, as one segment.
/// </summary>
public Flowable BindWholeSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindSegmentFrame(exp,exp,cframe,env,globals);
}
/// <summary>
/// The extended frame itself is returned as the match result. iseg plays no part in the binding.
/// </summary>
public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol,new SegmentAtom(exp,Compound.@nil)));
}
/// <summary>
/// Matches a ParamListMarker form and hands its elements to BindHeadPair.
/// </summary>
public Flowable UnwrapHeadOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListMarker);
if(!(((Boolean)(matched==null)))) {
return BindHeadPair(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least two elements, bound in order to Str and For. For example, (a b) binds Str=a,
/// For=b and leaves nil for the optional part.
/// </summary>
public Flowable BindHeadPair(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol,((Flowable)(exp.car))));
exp = exp.cdr;
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(SymbolCatalog.ForSymbol,((Flowable)(exp.car))));
exp = exp.cdr;
return BindAlternativeFrames(exp,cframe,env,globals);
}
/// <summary>
/// Handles the optional third element. With nil, BackQuery is bound to FALSE. With (c),
/// PassThroughFrame returns the frame unchanged, never the empty stream, so the TRUE branch binds
/// BackQuery to TRUE while the FALSE branch sees (FALSE c) and fails. With (c d), both branches
/// fail, so the pattern rejects more than three elements. The element c itself is not bound.
/// </summary>
public Flowable BindAlternativeFrames(Compound exp,Frame cframe,Environment env,Globals globals) {
if(((Boolean)(Compound.@nil==exp))) {
return BindSingleValue(new Compound(Globals.FALSE,exp),cframe,env,globals);
}
Flowable composed;
if((composed=PassThroughFrame(exp.car,cframe,env,globals))!=KStream.theEmptyStream) {
return BindSingleValue(new Compound(Globals.TRUE,exp.cdr),((Frame)(composed)),env,globals).interleave(((Forzable)(BindSingleValue(new Compound(Globals.FALSE,exp),cframe,env,globals))));
} else {
return BindSingleValue(new Compound(Globals.FALSE,exp),cframe,env,globals);
}
}
/// <summary>
/// Accepts any element without checking or binding it.
/// </summary>
public Flowable PassThroughFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
return cframe;
}
/// <summary>
/// Binds BackQuery only when exp holds exactly one element, the flag prepended by the caller.
/// </summary>
public Flowable BindSingleValue(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!((Boolean)(((exp==Compound.@nil)||(exp.cdr!=Compound.@nil))))) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.BackQuerySymbol,((Flowable)(exp.car))));
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Matches a DotMarker form, whose elements go to BindLengthTwoPair.
/// </summary>
public Flowable UnwrapTailOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotMarker);
if(!(((Boolean)(matched==null)))) {
return BindLengthTwoPair(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two elements and binds only the first to X. The two cdr steps do not affect the
/// returned frame.
/// </summary>
public Flowable BindLengthTwoPair(Compound exp,Frame cframe,Environment env,Globals globals) {
if((exp.Length()==2)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)(exp.car))));
exp = exp.cdr;
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Resolution for the first pattern: the same logging and funcall as ResolveOptionsClause, but with
/// only the string-forced Str as argument.
/// </summary>
public Flowable ResolveSecondClause(Environment env,Globals globals) {
env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(((RichTextMappings.CompoundMap005!=null)?RichTextMappings.CompoundMap005:(RichTextMappings.CompoundMap005=new Compound(((Sexp)(RichTextMappings.SpanName)),new Compound(((Sexp)(RichTextMappings.FindName)),((Compound)(Compound.@nil)))))),null,globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.@nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013!=null)?RichTextMappings.CompoundMap013:(RichTextMappings.CompoundMap013=new Compound(((Sexp)(RichTextMappings.FindName)),((Compound)(Compound.@nil))))),null,globals).crossCons(Compound.@nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(Compound.@nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons(Compound.@nil)),null,globals).crossCons(Compound.@nil)),null,globals);
}
/// <summary>
/// Entry of the first pattern, using the same CallMarker check as UnwrapOperands.
/// </summary>
public Flowable UnwrapFirstClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallMarker);
if(!(((Boolean)(matched==null)))) {
return EvaluateFirstOperand(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first operand must be a two-element dot form. Each frame continues at label 1 with the
/// remaining operands.
/// </summary>
public Flowable EvaluateFirstOperand(Compound exp,Frame cframe,Environment env,Globals globals) {
{
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
}
return new GenericInternalFunction(this,1,new System.Object[] {exp.cdr,env,globals}).flatmap(UnwrapOperandForm(exp.car,cframe,env,globals));
}
/// <summary>
/// Label 1: the next operand must be a one-element parameter list, then label 0 binds the rest.
/// </summary>
public Flowable ChainZeroOperand(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!(((Boolean)(exp!=Compound.@nil)))) {
return KStream.theEmptyStream;
}
return new GenericInternalFunction(this,0,new System.Object[] {exp.cdr,env,globals}).flatmap(UnwrapSegmentOperand(exp.car,cframe,env,globals));
}
/// <summary>
/// Label 0: binds the remaining operands, possibly none, as a segment.
/// </summary>
public Flowable BindWholeSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindSegmentWithIseg(exp,exp,cframe,env,globals);
}
public Flowable BindSegmentWithIseg(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol,new SegmentAtom(exp,Compound.@nil)));
}
public Flowable UnwrapSegmentOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListMarker);
if(!(((Boolean)(matched==null)))) {
return BindSingleNonNil(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for exactly one element, which becomes Str. Empty and longer lists fail, leaving
/// longer lists to the second pattern.
/// </summary>
public Flowable BindSingleNonNil(Compound exp,Frame cframe,Environment env,Globals globals) {
if(!((Boolean)(((exp==Compound.@nil)||(exp.cdr!=Compound.@nil))))) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol,((Flowable)(exp.car))));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable UnwrapOperandForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp matched;
{
matched = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotMarker);
if(!(((Boolean)(matched==null)))) {
return BindLengthTwoFrame(((Compound)(matched)).cdr,cframe,env,globals);
}
}
{
return KStream.theEmptyStream;
}
}
public Flowable BindLengthTwoFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if((exp.Length()==2)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)(exp.car))));
exp = exp.cdr;
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Continuation dispatch for GenericInternalFunction. For labels 0 to 3, state holds the remaining
/// operands, environment and globals, and arg is the frame from the previous matcher. For labels 4
/// and 5, state holds the environment and globals, and arg is the condition value.
/// </summary>
public override Flowable call(int label,System.Object[] state,Sexp arg) {
Flowable result = null;
switch(label) {
case 5 : {
result = EvaluateCondition(arg,((Environment)(state[0])),((Globals)(state[1])));
break;
}
case 4 : {
result = ConstantCondition(arg,((Environment)(state[0])),((Globals)(state[1])));
break;
}
case 3 : {
result = ChainSecondOperand(((Compound)(state[0])),((Frame)(arg)),((Environment)(state[1])),((Globals)(state[2])));
break;
}
case 2 : {
result = BindWholeSegment(((Compound)(state[0])),((Frame)(arg)),((Environment)(state[1])),((Globals)(state[2])));
break;
}
case 1 : {
result = ChainZeroOperand(((Compound)(state[0])),((Frame)(arg)),((Environment)(state[1])),((Globals)(state[2])));
break;
}
case 0 : {
result = BindWholeSegmentFrame(((Compound)(state[0])),((Frame)(arg)),((Environment)(state[1])),((Globals)(state[2])));
break;
}
}
return result;
}
/// <summary>
/// Branch bodies for the if-continuations built in ResolveOptionsClause (labels 64, 63) and in
/// label 63 itself (labels 62, 61).
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals) {
Flowable result = null;
switch(label) {
case 63 : {
// Tests For against FALSE and passes that outcome to a second if-continuation.
result = env.lookupVariable(SymbolCatalog.EqualQuerySymbol).apply(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons(((Sexp)(Globals.FALSE)).crossCons(Compound.@nil)),null,globals).flatmap(new ifinternalfunction(62,61,this,env,globals));
break;
}
case 64 : {
// Yields the cached identifier for the "finds none" value, created on first use.
result = env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap003!=null)?RichTextMappings.CompoundMap003:(RichTextMappings.CompoundMap003=new Compound(((Sexp)(RichTextMappings.RichTextBoxFindsNoneValue)),((Compound)(Compound.@nil))))),null,globals);
break;
}
case 61 : {
// Forces For to a boolean type instead of a constant identifier.
result = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanMarker).apply(Compound.@nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForSymbol).crossCons(Compound.@nil)),null,globals);
break;
}
case 62 : {
// Yields the cached identifier for the "finds reverse" value.
result = env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap004!=null)?RichTextMappings.CompoundMap004:(RichTextMappings.CompoundMap004=new Compound(((Sexp)(RichTextMappings.RichTextBoxFindsReverseValue)),((Compound)(Compound.@nil))))),null,globals);
break;
}
}
return result;
}
}
}
