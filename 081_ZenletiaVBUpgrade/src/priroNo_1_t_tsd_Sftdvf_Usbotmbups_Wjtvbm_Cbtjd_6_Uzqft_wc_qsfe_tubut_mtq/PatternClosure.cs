/*
 * Runs four pattern-matching closures, chosen by closureid, each of which splits its argument list
 * into a frame of bindings and then evaluates a body in the closure's environment extended by that
 * frame. Each matcher returns a Frame on success or KStream.theEmptyStream on failure. Multi-step
 * patterns chain through flatmap or interleave with GenericInternalFunction and GenericPromise
 * continuations, and the integer labels of those continuations come back into call, which resumes
 * the matching step. When no pattern matches, apply returns the empty stream for Callxoperator,
 * returns exp itself when it is a symbol, and throws otherwise. The body of closure 1 defines
 * ArgName and may then overwrite it, so its steps run in a fixed order with each result forced
 * before the next.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
#pragma warning disable
    using Bindings = List<Binding>;
    using BindingSets = List<Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound>;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
/// <summary>
/// A ClosureAtom whose behaviour depends on closureid. It is also the DelayedCallInterface target
/// for the continuations it creates, so call must handle every label used in this class.
/// </summary>
[Serializable]
public class PatternClosure : ClosureAtom{
 /// <summary>
 /// Selects which case of apply runs (0 to 3). The constructor sets it and getcopy keeps it.
 /// </summary>
 public int closureid = 0;
public PatternClosure(int cid, Environment env, Globals globals):base(env){ closureid = cid; }

/// <summary>
/// Pattern of closure 3. It accepts exactly two arguments, binding the first to Component and the
/// second to Name. Any other count yields the empty stream, which apply treats as no match.
/// </summary>
public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals){
Frame newframe = PairFrame.nil;
if(exp.Length() == 2){ newframe = newframe.addBinding(new Binding(VbSymbols.Component, (Flowable) exp.car)); exp = exp.cdr; newframe = newframe.addBinding(new Binding(VbSymbols.Name, (Flowable) exp.car)); exp = exp.cdr;
return newframe;
} else { return KStream.theEmptyStream;} 
}

/// <summary>
/// Body of closure 3. The nested blocks compute a chain from the inside out: AmpId of Component,
/// that value's type symbol, that type's complete name, and finally IsDefinedInMappingEvents
/// applied to the complete name and Name.
/// </summary>
public Flowable EvaluateNegatedTest(Environment env, Globals globals){
Flowable auxvar2_7;

{
Flowable auxvar3_8;

{
Flowable auxvar4_1;

{
Flowable auxvar5_9;

{
Flowable auxvar6_10;
auxvar6_10 = (env.lookupVariable(VbSymbols.AmpId).apply(((Compound)(env.lookupVariable(VbSymbols.Component).crossCons((Flowable)Compound.nil))), null, globals));
// the_sexecuting pairs the GetTypeSymbol selector with the SymbolTableName value to get something
// that can be applied to the one-element list holding the AmpId result.
auxvar5_9 = (MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(((Compound)(auxvar6_10.crossCons((Flowable)Compound.nil))), null, globals));
}

auxvar4_1 = (MUtils.the_sexecuting(VbSymbols.GetCompleteName, env.lookupVariable(VbSymbols.SymbolTableName)).apply(((Compound)(auxvar5_9.crossCons((Flowable)Compound.nil))), null, globals));
}
// Builds the two-element list (completeName Name) back to front with crossCons.
auxvar3_8 = (auxvar4_1.crossCons(env.lookupVariable(VbSymbols.Name).crossCons((Flowable)Compound.nil)));
}
auxvar2_7 = (env.lookupVariable(VbSymbols.IsDefinedInMappingEvents).apply(((Compound)(auxvar3_8)), null, globals));
}
// Any head other than FALSE counts as true, so the closure returns FALSE when the mapping check
// succeeds and TRUE when it yields FALSE.
if(auxvar2_7.getHead() != Globals.FALSE){ Flowable auxvar7_11 = Globals.FALSE; return auxvar7_11;} else { return Globals.TRUE;}
}
/// <summary>
/// Pattern of closure 2. It needs exactly one argument, which it binds to Str. Nil or a longer list
/// fails.
/// </summary>
public Flowable BindSingleArg(Compound exp, Environment env, Globals globals){
Frame newframe = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil){
 newframe = newframe.addBinding(new Binding(VbSymbols.Str, (Flowable) exp.car));return newframe;} else { return KStream.theEmptyStream;} 
}
/// <summary>
/// Body of closure 2. It returns TRUE only when SegmentIncludes, applied to Str and
/// InvalidEventsForExtractByrefArgs, has a FALSE head.
/// </summary>
public Flowable EvaluateNotTest(Environment env, Globals globals){
Flowable auxvar2_12;

{
Flowable auxvar3_13;

{
Flowable auxvar4_14;
// The argument list is built from its tail: first the one-element list holding
// InvalidEventsForExtractByrefArgs, then Str is consed in front of it.
auxvar4_14 = ((env.lookupVariable(VbSymbols.InvalidEventsForExtractByrefArgs).crossCons((Flowable)Compound.nil)));
auxvar3_13 = (env.lookupVariable(VbSymbols.Str).crossCons(auxvar4_14));
}
auxvar2_12 = (env.lookupVariable(VbSymbols.SegmentIncludes).apply(((Compound)(auxvar3_13)), null, globals));
}
if(auxvar2_12.getHead() != Globals.FALSE){ Flowable auxvar5_15 = Globals.FALSE; return auxvar5_15;} else { return Globals.TRUE;}
}

/// <summary>
/// First stage of the closure 1 pattern. It binds EventName and Name to the first two arguments and
/// matches the third as a segment through MatchSegmentTarget. Each resulting frame goes to label 6
/// with the arguments after the third, so later stages together require exactly five arguments.
/// </summary>
public Flowable BindArgsAndRest(Compound exp, Environment env, Globals globals){
Frame newframe = PairFrame.nil;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
newframe = newframe.addBinding(new Binding(VbSymbols.EventName, (Flowable) exp.car)); exp = exp.cdr;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
newframe = newframe.addBinding(new Binding(VbSymbols.Name, (Flowable) exp.car)); exp = exp.cdr;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
Flowable auxsolution = MatchSegmentTarget(exp.car, newframe, env, globals);
return auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{ exp.cdr, env, globals }));
}
/// <summary>
/// Stage under label 6. The fourth argument must be a segment whose first element is an AmpArg
/// form. The frames that survive continue under label 5 with the arguments after the fourth.
/// </summary>
public Flowable WalkArgList(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
Flowable auxsolution = MatchSegmentWalk(exp.car, cframe, env, globals);
return auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{ exp.cdr, env, globals }));
}
/// <summary>
/// Stage under label 5. Exactly one argument, the fifth, must remain. No remaining argument fails,
/// and so does a sixth.
/// </summary>
public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp != Compound.nil && exp.cdr == Compound.nil){ return MatchSegmentElement(exp.car, cframe, env, globals);} else { return KStream.theEmptyStream;}
}
/// <summary>
/// Unwraps a SegmentAtom to its element list. Any other kind of expression fails.
/// </summary>
public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return MatchSegmentRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals){
// The fifth segment must be non-empty, and AMHelper.isType must accept its first element as
// Vb6BackAssignableParamByref in env. That element is bound to Ref.
if(exp == Compound.nil || !AMHelper.isType(VbSymbols.Vb6BackAssignableParamByref, exp.car, env, globals)){ return KStream.theEmptyStream;}
cframe = cframe.addBinding(new Binding(VbSymbols.Ref, (Flowable) exp.car)); exp = exp.cdr;
return BindSegmentRest(exp, exp, cframe, env, globals);
}
/// <summary>
/// OrigArgs becomes a SegmentAtom running from exp to the list end (Compound.nil), covering every
/// element after Ref. An empty remainder gives an empty segment rather than a failure.
/// </summary>
public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.OrigArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable MatchSegmentWalk(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return WalkSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
/// <summary>
/// Tests the first element of the fourth segment. Its frames continue under label 4 with the
/// elements after that first one.
/// </summary>
public Flowable WalkSegmentList(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
Flowable auxsolution = CheckFunctorHead(exp.car, cframe, env, globals);
return auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{ exp.cdr, env, globals }));
}
/// <summary>
/// Target of label 4. It binds FunTypeArgs to the segment of elements that follow the AmpArg form.
/// </summary>
public Flowable StartSegmentWalk(Compound exp, Frame cframe, Environment env, Globals globals){
return BindRestSegment(exp, exp, cframe, env, globals);
}
public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.FunTypeArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
// A null result means no match. Otherwise the result is cast to Compound and its cdr, the items
// after the head, must hold exactly two entries.
exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbols.AmpArg);
if(exp != null){ return BindTwoPatternArgs(((Compound)exp).cdr, cframe, env, globals);} else { return KStream.theEmptyStream;}
}
/// <summary>
/// Binds TypeKeyword to the first item and EventArgArgName to the second. For example, for a form
/// whose items after the head are t and n, TypeKeyword is t and EventArgArgName is n. Any count
/// other than two fails.
/// </summary>
public Flowable BindTwoPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() == 2){ cframe = cframe.addBinding(new Binding(VbSymbols.TypeKeyword, (Flowable) exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(VbSymbols.EventArgArgName, (Flowable) exp.car));
return cframe;
} else { return KStream.theEmptyStream;}
}
public Flowable MatchSegmentTarget(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return MatchTargetRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
/// <summary>
/// The third argument must be a non-empty segment whose first element AMHelper.isType accepts as
/// ResBackAssignableParamByref. That element becomes Arg1, and the rest becomes EventArgsArgs.
/// </summary>
public Flowable MatchTargetRest(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil || !AMHelper.isType(VbSymbols.ResBackAssignableParamByref, exp.car, env, globals)){ return KStream.theEmptyStream;}
cframe = cframe.addBinding(new Binding(VbSymbols.Arg1, (Flowable) exp.car)); exp = exp.cdr;
return BindTargetRest(exp, exp, cframe, env, globals);
}
public Flowable BindTargetRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.EventArgsArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}

/// <summary>
/// Body of closure 1. It looks up a name in ArgsNameExceptions. If none is found, it retries with
/// the prefix of EventName; if still none, it falls back to EventArgArgName. It then returns one
/// Segment holding an assignment built from Arg1, Name and ArgName, followed by the generated
/// back-assign statements.
/// </summary>
public Flowable RunMainRules(Environment env, Globals globals){
// The first lookup key is EventName, DotSymbol and EventArgArgName appended as strings.
Flowable auxvar2_19 = (env.lookupVariable(VbSymbols.StringAppend).apply(((Compound)(env.lookupVariable(VbSymbols.EventName).crossCons(((Sexp)VbKeywordAtoms.DotSymbol).crossCons(env.lookupVariable(VbSymbols.EventArgArgName).crossCons((Flowable)Compound.nil))))), null, globals));
((Sexp)env.defineVariable(VbSymbols.ArgName, env.lookupVariable(VbSymbols.Gethash).apply(((Compound)(auxvar2_19.crossCons(env.lookupVariable(VbSymbols.ArgsNameExceptions).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();
Flowable auxvar3_20;
// ApplyMatchedEnvironment runs only after a null first lookup. TRUE is just a placeholder result
// when the name was found.
if(env.lookupVariable(VbSymbols.IsNull).apply(((Compound)(env.lookupVariable(VbSymbols.ArgName).crossCons((Flowable)Compound.nil))), null, globals).getHead() != Globals.FALSE){ auxvar3_20 = ApplyMatchedEnvironment(env, globals);} else { auxvar3_20 = Globals.TRUE;}
auxvar3_20.forceAllSolutions();
Flowable auxvar4_21;
// Tested again after the retry, because ApplyMatchedEnvironment may leave ArgName null when
// EventName lacks the expected tail or the second lookup also finds nothing.
if(env.lookupVariable(VbSymbols.IsNull).apply(((Compound)(env.lookupVariable(VbSymbols.ArgName).crossCons((Flowable)Compound.nil))), null, globals).getHead() != Globals.FALSE){ auxvar4_21 = env.setVariable(VbSymbols.ArgName, env.lookupVariable(VbSymbols.EventArgArgName));} else { auxvar4_21 = Globals.TRUE;}
auxvar4_21.forceAllSolutions();
Flowable auxvar5_22 = (env.lookupVariable(VbSymbols.ColonId).apply(((Compound)(env.lookupVariable(VbSymbols.Name).crossCons((Flowable)Compound.nil))), null, globals));
Flowable auxvar6_23 = (env.lookupVariable(VbSymbols.ColonId).apply(((Compound)(env.lookupVariable(VbSymbols.ArgName).crossCons((Flowable)Compound.nil))), null, globals));
// ColonDot combines the ColonId forms of Name and ArgName. ColonEquals then pairs Arg1 with that
// result to form the first statement.
Flowable auxvar7_24 = (env.lookupVariable(VbSymbols.ColonDot).apply(((Compound)(auxvar5_22.crossCons(auxvar6_23.crossCons((Flowable)Compound.nil)))), null, globals));
Flowable auxvar8_25 = (env.lookupVariable(VbSymbols.ColonEquals).apply(((Compound)(env.lookupVariable(VbSymbols.Arg1).crossCons(auxvar7_24.crossCons((Flowable)Compound.nil)))), null, globals));
Flowable auxvar9_26 = (env.lookupVariable(VbSymbols.GenerateBackAssignEventargsStatements).apply(((Compound)(env.lookupVariable(VbSymbols.EventName).crossCons(env.lookupVariable(VbSymbols.Name).crossCons(env.lookupVariable(VbSymbols.EventArgsArgs).crossCons(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(env.lookupVariable(VbSymbols.OrigArgs).crossCons((Flowable)Compound.nil))))))), null, globals));
// crossAppend, unlike crossCons, places the generated statement list's items after the assignment
// instead of nesting the list as a single element.
return env.lookupVariable(VbSymbols.Segment).apply(((Compound)(auxvar8_25.crossCons(auxvar9_26.crossAppend((Flowable)Compound.nil)))), null, globals);
}
/// <summary>
/// Retries the ArgName lookup with the part of EventName that precedes the five characters tested
/// by CheckFiveElementPattern. Name is rebound to that prefix only in the environment local to this
/// method.
/// </summary>
public Flowable ApplyMatchedEnvironment(Environment env, Globals globals){
Sexp eventName = env.lookupVariable(VbSymbols.EventName).getHead();
Frame newframe = PairFrame.nil;
Flowable auxsolution = MatchStringAtom(eventName, newframe, env, globals);
// A non-string EventName, or one without the required tail, returns Compound.nil without touching
// ArgName, so RunMainRules falls back to EventArgArgName.
if(auxsolution == KStream.theEmptyStream){ return Compound.nil;}
// Only the first solution's frame is used.
env = env.adjoin((Frame)(auxsolution.getHead()));
// Name here is the prefix segment of characters. It is turned into a string before being joined
// with DotSymbol and EventArgArgName to form the second key.
Flowable auxvar2_27 = (env.lookupVariable(VbSymbols.StringName).apply(((Compound)(env.lookupVariable(VbSymbols.Name).crossAppend((Flowable)Compound.nil))), null, globals));
Flowable auxvar3_28 = (env.lookupVariable(VbSymbols.StringAppend).apply(((Compound)(auxvar2_27.crossCons(((Sexp)VbKeywordAtoms.DotSymbol).crossCons(env.lookupVariable(VbSymbols.EventArgArgName).crossCons((Flowable)Compound.nil))))), null, globals));
// The second lookup result, possibly null, replaces the ArgName that RunMainRules defined before
// calling this method.
return env.setVariable(VbSymbols.ArgName, env.lookupVariable(VbSymbols.Gethash).apply(((Compound)(auxvar3_28.crossCons(env.lookupVariable(VbSymbols.ArgsNameExceptions).crossCons((Flowable)Compound.nil)))), null, globals));
}
public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is StringAtom){ return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
/// <summary>
/// The whole character list serves both as the start point of the segment and as the first position
/// searched.
/// </summary>
public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals){
return MatchSegmentSequence(exp, exp, cframe, env, globals);
}
/// <summary>
/// Searches for a split where the remaining characters pass CheckFiveElementPattern. Name is bound
/// to a single SegmentAtom running from iseg to exp, and setEnd grows it in place as exp advances.
/// Example: for eight characters c1 to c8, the tails of length 8, 7 and 6 fail; the tail of length
/// 5 is then checked, and on a match Name covers c1 to c3.
/// </summary>
public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
Frame startframe = cframe;
Flowable auxsolution = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(VbSymbols.Name, (Flowable)segment));
while(exp != Compound.nil){
auxsolution = CheckFiveElementPattern(exp, cframe, env, globals);
if(auxsolution != KStream.theEmptyStream){
// On success, the frame is interleaved with a label 3 promise that resumes the search one element
// later from startframe with a new segment. Later tails are shorter than five, so they fail.
return auxsolution.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 3, new object[]{ exp, iseg, startframe, env, globals }));
}
exp = exp.cdr;
segment.setEnd(exp);
}
// Reached when the list is exhausted, including an empty string. A nil tail has length 0 and
// fails.
return CheckFiveElementPattern(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only for exactly five elements equal, by equalp and in order, to the UpperEChar, VChar,
/// EChar, NChar and TChar atoms. It returns cframe unchanged.
/// </summary>
public Flowable CheckFiveElementPattern(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 5){ return KStream.theEmptyStream;}
if(!exp.car.equalp((Sexp)VbKeywordAtoms.UpperEChar)){ return KStream.theEmptyStream;}
exp = exp.cdr;
if(!exp.car.equalp((Sexp)VbKeywordAtoms.VChar)){ return KStream.theEmptyStream;}
exp = exp.cdr;
if(!exp.car.equalp((Sexp)VbKeywordAtoms.EChar)){ return KStream.theEmptyStream;}
exp = exp.cdr;
if(!exp.car.equalp((Sexp)VbKeywordAtoms.NChar)){ return KStream.theEmptyStream;}
exp = exp.cdr;
if(!exp.car.equalp((Sexp)VbKeywordAtoms.TChar)){ return KStream.theEmptyStream;}
return cframe;
}

/// <summary>
/// Pattern of closure 0. It has the same five-argument shape as closure 1, but each segment only
/// has to be non-empty: the third splits into X and Rest1, the fourth (label 1) into Y and Rest2,
/// and the fifth (label 0) into Z and Rest3.
/// </summary>
public Flowable BindPairAndRest(Compound exp, Environment env, Globals globals){
Frame newframe = PairFrame.nil;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
newframe = newframe.addBinding(new Binding(VbSymbols.EventName, (Flowable) exp.car)); exp = exp.cdr;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
newframe = newframe.addBinding(new Binding(VbSymbols.Name, (Flowable) exp.car)); exp = exp.cdr;
if(exp == Compound.nil){ return KStream.theEmptyStream;}
Flowable auxsolution = MatchSegmentPrefix(exp.car, newframe, env, globals);
return auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{ exp.cdr, env, globals }));
}
public Flowable WalkPatternList(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
Flowable auxsolution = MatchSegmentTail(exp.car, cframe, env, globals);
return auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{ exp.cdr, env, globals }));
}
/// <summary>
/// Stage under label 0. Exactly one argument must remain, and it must be a non-empty segment.
/// </summary>
public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp != Compound.nil && exp.cdr == Compound.nil){ return MatchSegmentHead(exp.car, cframe, env, globals);} else { return KStream.theEmptyStream;}
}
public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return BindSegmentHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
// Z takes the first element of the fifth segment, and Rest3 takes everything after it.
cframe = cframe.addBinding(new Binding(VbSymbols.Z, (Flowable) exp.car)); exp = exp.cdr;
return BindSegmentTail(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.Rest3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return BindTailHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
public Flowable BindTailHead(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
// Y takes the first element of the fourth segment, and Rest2 takes everything after it.
cframe = cframe.addBinding(new Binding(VbSymbols.Y, (Flowable) exp.car)); exp = exp.cdr;
return BindTailRemainder(exp, exp, cframe, env, globals);
}
public Flowable BindTailRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.Rest2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable MatchSegmentPrefix(Sexp exp, Frame cframe, Environment env, Globals globals){
if(exp is SegmentAtom){ return BindPrefixElement(((SegmentAtom)exp).segmentValue(), cframe, env, globals);} else { return KStream.theEmptyStream;}
}
public Flowable BindPrefixElement(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil){ return KStream.theEmptyStream;}
// X takes the first element of the third segment, and Rest1 takes everything after it.
cframe = cframe.addBinding(new Binding(VbSymbols.X, (Flowable) exp.car)); exp = exp.cdr;
return BindPrefixRemainder(exp, exp, cframe, env, globals);
}
public Flowable BindPrefixRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe.addBinding(new Binding(VbSymbols.Rest1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// Body of closure 0. It passes EventName, Name, Rest1, Rest2 and Rest3, in that order, to
/// GenerateBackAssignEventargsStatements and returns the result.
/// </summary>
public Flowable ApplyPrefixRule(Environment env, Globals globals){
return env.lookupVariable(VbSymbols.GenerateBackAssignEventargsStatements).apply(((Compound)(env.lookupVariable(VbSymbols.EventName).crossCons(env.lookupVariable(VbSymbols.Name).crossCons(env.lookupVariable(VbSymbols.Rest1).crossCons(env.lookupVariable(VbSymbols.Rest2).crossCons(env.lookupVariable(VbSymbols.Rest3).crossCons((Flowable)Compound.nil))))))), null, globals);
}
 
/// <summary>
/// Resumes a continuation from its label and the state array captured when it was built. For labels
/// 0, 1, 4, 5 and 6, arg is the frame to extend; labels 2 and 7 take the head of arg as a completed
/// frame; label 3 takes everything from state.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg){ 
 Flowable result = null;

switch(label){
case 7 :
// Labels 7 and 2 adjoin the frame to this closure's own env field. The static
// InternalFunction.addjoinresult carries the adjoined environment into the next statement.
InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
result = RunMainRules(InternalFunction.addjoinresult, (Globals)(state[0]));

break;
case 6 :
result = WalkArgList((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));

break;
case 5 :
result = MatchSingleElement((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));

break;
case 4 :
result = StartSegmentWalk((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));

break;
case 3 :
// Label 3 restarts the segment search one element past the recorded position, using the frame from
// before Name was bound.
result = MatchSegmentSequence(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));

break;
case 2 :
InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
result = ApplyPrefixRule(InternalFunction.addjoinresult, (Globals)(state[0]));

break;
case 1 :
result = WalkPatternList((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));

break;
case 0 :
result = MatchLastElement((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));

break;
}
return result;
}
/// <summary>
/// Matches args with the pattern of closureid. Normally the body runs on the first frame only. For
/// closures 1 and 0, when exp is Callxoperator, every matching frame is instead run through label 7
/// or label 2.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){ 
 Flowable result = null, auxsolution = null;

bool auxcond2_16, auxcond1_17, auxcond0_18;
switch(closureid){
case 3:auxsolution = BuildPairFrame(args, env, globals);
auxcond0_18 = (auxsolution == KStream.theEmptyStream);
if(!auxcond0_18){
result = EvaluateNegatedTest(env.adjoin((Frame)(auxsolution.getHead())), globals);}
break;
case 2:auxsolution = BindSingleArg(args, env, globals);
auxcond0_18 = (auxsolution == KStream.theEmptyStream);
if(!auxcond0_18){
result = EvaluateNotTest(env.adjoin((Frame)(auxsolution.getHead())), globals);}
break;
case 1:auxsolution = BindArgsAndRest(args, env, globals);
auxcond0_18 = (auxsolution == KStream.theEmptyStream);
if(!auxcond0_18){
if(exp != VbSymbols.Callxoperator){
result = RunMainRules(env.adjoin((Frame)(auxsolution.getHead())), globals);}
else {
result = auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{ globals }));}}
break;
case 0:auxsolution = BindPairAndRest(args, env, globals);
auxcond0_18 = (auxsolution == KStream.theEmptyStream);
if(!auxcond0_18){
if(exp != VbSymbols.Callxoperator){
result = ApplyPrefixRule(env.adjoin((Frame)(auxsolution.getHead())), globals);}
else {
result = auxsolution.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{ globals }));}}
break;
}
// Fallback when the selected pattern fails to match.
auxcond1_17 = (auxsolution == KStream.theEmptyStream);
if (auxcond1_17)
{
auxcond2_16 = (exp == VbSymbols.Callxoperator);
if (auxcond2_16)
{
result = KStream.theEmptyStream;
}
else
{
// A symbol exp is returned as it is, and anything else raises OutOfTheLanguageException.
auxcond2_16 = (exp is SymbolAtom);
if (auxcond2_16)
{
result  = exp;
}
else   
{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
return result;
}
 
/// <summary>
/// The copy keeps closureid but binds to the given environment. Globals is passed as null because
/// the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env){ return new PatternClosure(closureid, env, null);}
}
}
