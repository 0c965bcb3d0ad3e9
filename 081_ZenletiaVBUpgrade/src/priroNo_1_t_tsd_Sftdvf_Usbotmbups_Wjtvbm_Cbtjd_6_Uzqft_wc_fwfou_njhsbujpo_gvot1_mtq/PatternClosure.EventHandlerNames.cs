/*
 * Matches event-handler names held as strings by splitting their characters around the literal
 * Literals.z1132027 into a component segment and an event segment. It also tests a bound complete
 * component name against keyword literals and feature switches. Each matcher takes a Frame and
 * returns that frame, possibly extended, on success, or KStream.theEmptyStream on failure, so
 * callers test for failure by reference against that one stream. Matching runs from
 * MatchEventHandlerName through MatchStringName, MatchComponentSegment, MatchUnderscoreThenEvent
 * and MatchEventSegment to MatchEventEnd, binding Symbols.CompName and Symbols.EventName on the
 * way. The Check methods each take the previous condition value, pass a non-false one straight
 * through and otherwise compute their own test, handing results to numbered
 * GenericInternalFunction continuations.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
public partial class PatternClosure: ClosureAtom{
/// <summary>
/// Succeeds with the unchanged frame only when the list is exhausted; any remaining element fails
/// the match.
/// </summary>
public Flowable MatchListEnd(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp==Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp==Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchEventHandlerName(Sexp exp, Frame cframe, Environment env, Globals globals){
Flowable result;
result=MatchStringName(exp,cframe,env,globals);
// Each frame from the string match is passed to continuation 14, which also receives the original
// string exp, env and globals.
return result.flatmap(new GenericInternalFunction(this,14,new object[]{exp,env,globals}));
}
public Flowable BindSubName(Sexp exp, Frame cframe, Environment env, Globals globals){
// Binds Symbols.SubName to the whole expression rather than a segment; the reassignment matters
// because addBinding returns the extended frame.
cframe=cframe.addBinding(new Binding(Symbols.SubName,exp));
return cframe;
}
public Flowable MatchStringName(Sexp exp, Frame cframe, Environment env, Globals globals){
// Only string atoms qualify; their characters become a list so the segment matchers can walk them
// one cons cell at a time.
if(exp is StringAtom) {
return MatchNameChars(((StringAtom)exp).toCharList(),cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchNameChars(Compound exp, Frame cframe, Environment env, Globals globals){
return MatchComponentSegment(exp,exp,cframe,env,globals);
}
public Flowable MatchComponentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
// Kept so promise 13 can restart from the frame without the CompName binding.
Frame originalFrame=cframe;
Flowable result;
// The same SegmentAtom is bound and then widened by setEnd in the loop, so the binding always
// covers iseg up to the current position.
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(Symbols.CompName, segment));
while(exp!=Compound.nil) {
// Example, for characters a b S c S d with S the literal: at the first S the event part c S d
// fails at its second S, so the scan moves on and succeeds at the second S with component a b S c
// and event d. The first success is interleaved with promise 13, which gets the position reached
// and originalFrame.
if((result=MatchUnderscoreThenEvent(exp,cframe,env,globals))!=KStream.theEmptyStream) {
return result.interleave(new GenericPromise(this,13,new object[]{exp,iseg,originalFrame,env,globals}));
}
exp=exp.cdr;
segment.setEnd(exp);
}
// Reached with exp at nil, where MatchUnderscoreThenEvent returns the empty stream, so a name with
// no usable separator fails.
return MatchUnderscoreThenEvent(exp,cframe,env,globals);
}
public Flowable MatchUnderscoreThenEvent(Compound exp, Frame cframe, Environment env, Globals globals){
// Passes only when exp is non-empty and its first element equalp the literal; the event segment
// then starts just after it.
if(!(exp==Compound.nil||(!exp.car.equalp(Literals.z1132027))))  {
exp=exp.cdr;
} else {
return KStream.theEmptyStream;
}
return MatchEventSegment(exp,exp,cframe,env,globals);
}
public Flowable MatchEventSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
Flowable result;
// currentFrame threads the per-character matches and never gets the EventName binding; the success
// paths return cframe, which has it.
Frame currentFrame = cframe;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(Symbols.EventName, segment));
while(exp!=Compound.nil) {
if((result=MatchNonUnderscore(exp.car,currentFrame,env,globals))!=KStream.theEmptyStream) {
exp=exp.cdr;
if(result.isSingletonStream()) { 
currentFrame=(result.getHead() as Frame);
} else { 
// When a character match yields more than one frame, the rest is handed to continuation 12 with
// the advanced position and iseg.
return result.flatmap(new GenericInternalFunction(this,12,new object[]{exp,iseg,env,globals}));
}
} else {
// A separator inside the event part fails here because exp is not nil, which is what forces the
// component scan onto the last separator.
return MatchEventEnd(exp,cframe,env,globals);
}
segment.setEnd(exp);
}
// An empty event part, as in a b S, reaches here at once and succeeds with an empty EventName
// segment.
return MatchEventEnd(exp,cframe,env,globals);
}
public Flowable MatchNonUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals){
// Inverts MatchUnderscore: the separator literal fails, any other element returns cframe
// unchanged.
if(MatchUnderscore(exp,cframe,env,globals)!=KStream.theEmptyStream) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable MatchEventEnd(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp==Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!exp.equalp(Literals.z1132027)) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable BindComponentName(Compound exp, Environment env, Globals globals){
Frame a = PairFrame.nil;
// Succeeds only for a one-element list, binding its sole element as Symbols.CompCompleteName in a
// fresh frame from PairFrame.nil; empty or longer lists fail.
if(!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
a=a.addBinding(new Binding(Symbols.CompCompleteName,exp.car));
return a;
} else {
return KStream.theEmptyStream;
}
}
public Flowable CheckMsDataGridFeature(Environment env, Globals globals){
// If the function bound to Symbols.StringCiEquals returns Globals.FALSE for the complete name and
// literal m133428, the result is FALSE without asking the feature manager; otherwise IsFeatureOn
// with SwFeatureMsDataGridLib decides. Either value goes to continuation 11.
return (env.lookupVariable(Symbols.StringCiEquals).apply(env.lookupVariable(Symbols.CompCompleteName).crossCons(Literals.m133428.crossCons(Compound.nil)),(Flowable) null,globals).getHead()==Globals.FALSE?Globals.FALSE:MUtils.the_sexecuting(Symbols.IsFeatureOn,env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureMsDataGridLib).crossCons(Compound.nil),(Flowable) null,globals)).flatmap(new GenericInternalFunction(this,11,new object[]{env,globals}));
}
public Flowable CheckFpSpreadFeature(Sexp arg, Environment env, Globals globals){
// The incoming condition must already be a constant; a symbolic value cannot be compared with
// Globals.FALSE.
if((arg.symbolicP()))  {
throw new UnknownErrorException("Condition not reducible to constant");
}
// A non-false arg is returned as is, so once an earlier test in the chain holds, this check is
// skipped.
;if(arg==Globals.FALSE)  {
// When the keyword group matches, SwFeatureFpSpread is queried and its result goes through
// continuation 7; otherwise FALSE. Either way continuation 10 follows.
return (MatchesKeywordGroup(env,globals).getHead()!=Globals.FALSE?MUtils.the_sexecuting(Symbols.IsFeatureOn,env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureFpSpread).crossCons(Compound.nil),(Flowable) null,globals).flatmap(new GenericInternalFunction(this,7,new object[]{env,globals})):Globals.FALSE).flatmap(new GenericInternalFunction(this,10,new object[]{env,globals}));
} else {
return arg;
}
}
public Flowable MatchesKeywordGroup(Environment env, Globals globals){
Sexp name;
Flowable matched;
Frame frame;
// Reads the head of the CompCompleteName binding and matches it from an empty frame; only success
// or failure is kept.
name=env.lookupVariable(Symbols.CompCompleteName).getHead();
frame=PairFrame.nil;
if((matched=MatchKeywordAlternatives(name,frame,env,globals))!=KStream.theEmptyStream)  {
return Globals.TRUE;
}
return Globals.FALSE;
}
public Flowable MatchKeywordAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
Frame originalFrame;
Flowable matched;
originalFrame=cframe;
matched=MatchFirstKeyword(exp,cframe,env,globals);
// The first-keyword result is interleaved with promise 9, which receives exp and the starting
// frame.
return matched.interleave(new GenericPromise(this,9,new object[]{exp,originalFrame,env,globals}));
}
public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!exp.equalp(Literals.m133420)) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!exp.equalp(Literals.z1133419)) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!exp.equalp(Literals.m133418)) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable CheckFpSpreadDirectFeature(Sexp arg, Environment env, Globals globals){
if((arg.symbolicP()))  {
throw new UnknownErrorException("Condition not reducible to constant");
}
;if(arg==Globals.FALSE)  {
// Only the SwFeatureFpSpreadDirect flag decides here; its result goes to continuation 6.
return MUtils.the_sexecuting(Symbols.IsFeatureOn,env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureFpSpreadDirect).crossCons(Compound.nil),(Flowable) null,globals).flatmap(new GenericInternalFunction(this,6,new object[]{env,globals}));
} else {
return arg;
}
}
public Flowable PassCondition(Sexp arg, Environment env, Globals globals){
if((arg.symbolicP()))  {
throw new UnknownErrorException("Condition not reducible to constant");
}
// Both branches yield arg itself, so the only effect is rejecting a symbolic condition.
;if(arg==Globals.FALSE)  {
return Globals.FALSE;
} else {
return arg;
}
}
public Flowable CheckFourthKeywordFeature(Sexp arg, Environment env, Globals globals){
if((arg.symbolicP()))  {
throw new UnknownErrorException("Condition not reducible to constant");
}
;if(arg==Globals.FALSE)  {
Flowable featureResult;
if(MatchesFourthKeyword(env,globals).getHead()!=Globals.FALSE) {
Flowable featureCheck=MUtils.the_sexecuting(Symbols.IsFeatureOn,env.lookupVariable(Symbols.SwitchableFeatureManager));
// The one-element argument list holding m133406 is built on first use and stored in
// Literals.z1133407, so later calls reuse that list.
if(Literals.z1133407==null) {
Literals.z1133407=new Compound(Literals.m133406,Compound.nil);
}
featureResult=featureCheck.apply(Literals.z1133407,(Flowable) null,globals);
} else {
featureResult=Globals.FALSE;
}
return featureResult.flatmap(new GenericInternalFunction(this,5,new object[]{env,globals}));
} else {
return arg;
}
}
public Flowable MatchesFourthKeyword(Environment env, Globals globals){
Sexp name;
Flowable matched;
name=env.lookupVariable(Symbols.CompCompleteName).getHead();
// Same test as MatchesKeywordGroup, but against the single literal m133410.
if((matched=MatchFourthKeyword(name,PairFrame.nil,env,globals))!=KStream.theEmptyStream)  {
return Globals.TRUE;
}
return Globals.FALSE;
}
public Flowable MatchFourthKeyword(Sexp expr, Frame cframe, Environment env, Globals globals){
if(!expr.equalp(Literals.m133410)) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable CheckTrueDbGridFeature(Sexp arg, Environment env, Globals globals){
if((arg.symbolicP()))  {
throw new UnknownErrorException("Condition not reducible to constant");
}
;if(arg==Globals.FALSE)  {
// FALSE when the fifth keyword group does not match, otherwise SwFeatureTrueDbGridLibDb decides;
// continuation 4 follows.
return ((MatchesFifthKeywordGroup(env,globals).getHead()==Globals.FALSE?Globals.FALSE:MUtils.the_sexecuting(Symbols.IsFeatureOn,env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureTrueDbGridLibDb).crossCons(Compound.nil),(Flowable) null,globals))).flatmap(new GenericInternalFunction(this,4,new object[]{env,globals}));
} else {
return arg;
}
}
public Flowable MatchesFifthKeywordGroup(Environment env, Globals globals){
Sexp name;
Flowable matched;
Frame frame;
name=env.lookupVariable(Symbols.CompCompleteName).getHead();
frame=PairFrame.nil;
if((matched=MatchFifthKeywordAlternatives(name,frame,env,globals))!=KStream.theEmptyStream)  {
return Globals.TRUE;
}
return Globals.FALSE;
}
public Flowable MatchFifthKeywordAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
Frame originalFrame;
Flowable matched;
originalFrame=cframe;
matched=MatchFifthKeyword(exp,cframe,env,globals);
// Interleaves with promise 3 as MatchKeywordAlternatives does with promise 9.
return matched.interleave(new GenericPromise(this,3,new object[]{exp,originalFrame,env,globals}));
}
}
}
