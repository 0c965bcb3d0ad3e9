/*
 * Implements four pattern-matching clauses, picked by closureid, that each match the argument list
 * against a fixed pattern, bind pattern variables in a Frame, and evaluate a body in the closure
 * environment extended by that frame. Matching is nondeterministic: each matcher returns a
 * Flowable of frames, and the empty stream means failure. Steps are chained with flatmap through
 * GenericInternalFunction continuations, and with interleave through GenericPromise where a
 * segment can absorb a varying number of elements. Both continuation kinds carry a numeric label
 * that call dispatches on, so the labels used in the matchers must agree with the cases in call.
 * Some clauses also run guard functions looked up in the environment and keep a frame only for
 * non-FALSE results.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
/// <summary>
/// Closure whose behaviour is fixed by closureid at construction and kept by getcopy; env, passed
/// to the base constructor, is what every matched frame is adjoined to.
/// </summary>
[System.Serializable] 
public class MatchClosure2 : ClosureAtom
	{
 /// <summary>
 /// Clause 3 entry, starting from the empty PairFrame.nil. The first argument must be a segment
 /// whose first element is an m50148 form, and label 17 then checks the arguments from args.cdr on.
 /// An empty argument list fails at once.
 /// </summary>
 public Flowable MatchSequence(Compound exp, Environment env, Globals globals){ 
Frame cframe = PairFrame.nil;
if(!(exp == Compound.nil)){
return MatchSegmentValue(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 17, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Accepts only when exactly one argument remains. An empty list fails, and so does a list with a
 /// cdr: with two remaining arguments, exp.cdr is not nil and the empty stream is returned.
 /// </summary>
 public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))){
return MatchSegmentElement(exp.car,cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// A non-segment argument fails; a segment is matched through its underlying list.
 /// </summary>
 public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if((exp is SegmentAtom)){
return MatchSegmentList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals){ 
return MatchSegmentPattern(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Tries every prefix of exp as the segment bound to z156039, from empty to the whole list. The
 /// SegmentAtom starts with start and end on the same cell, and setEnd moves the end one cell each
 /// time MatchTail fails for the current split.
 /// </summary>
 public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
// Frame before the segment binding, kept so that a resumed search adds a fresh binding instead of
// stacking on this one.
Frame ret_cf53_5 = cframe;
Flowable ifresult = null; 
SegmentAtom segmentAtom = new SegmentAtom(iseg,exp); 
cframe = cframe.addBinding(new Binding(SymbolCatalog.z156039, segmentAtom));
while (exp != Compound.nil){
if((ifresult = MatchTail(exp,cframe,env,globals)) != KStream.theEmptyStream){ 
// The first successful split's frames are interleaved with a promise that, through label 16,
// restarts this method at exp.cdr with the same segment start. Later splits are therefore made on
// demand, each with its own SegmentAtom, and the current atom is not moved after this return.
return ifresult.interleave((Forzable)new GenericPromise(this, 16,  exp, iseg, ret_cf53_5, env, globals));}
exp = exp.cdr;
segmentAtom.setEnd(exp);
}
// Last split: the segment covers the whole list, and MatchTail sees nil and returns the empty
// stream.
return MatchTail(exp,cframe,env,globals);
}
 /// <summary>
 /// Needs at least one element after the segment. The head goes to MatchHead, and label 15
 /// continues with the rest.
 /// </summary>
 public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
return MatchHead(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 15, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// The next element must be an m50148 form accepted by the z151363 guard, and label 14 then binds
 /// all later elements as one segment.
 /// </summary>
 public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
return MatchItem(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 14, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals){ 
return BindSegment(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Binds z156043 to the whole remaining list as a segment ending at nil, so this step does not
 /// fail even for an empty remainder; the frame itself is the result stream.
 /// </summary>
 public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
return cframe.addBinding(new Binding(SymbolCatalog.z156043, new SegmentAtom(exp,Compound.nil)));
}
 /// <summary>
 /// After the form matches, label 13 binds the element itself to m56042.
 /// </summary>
 public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals){ 
Flowable ifresult = null; 
ifresult = MatchFunctor(exp,cframe,env,globals);
return ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 13, exp, env, globals));
}
 public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m56042, exp));
return cframe;
}
 /// <summary>
 /// The cdr of the checked form is its argument list.
 /// </summary>
 public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148)) != null)){
return MatchPairPattern(((Compound)exp).cdr,cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Requires exactly two arguments: the first is bound to z156075, the second to m54900, and the
 /// frame is then filtered by the guard. With one argument the second test fails, and with three
 /// exp.cdr is not nil and it fails.
 /// </summary>
 public Flowable MatchPairPattern(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
cframe = cframe.addBinding(new Binding(SymbolCatalog.z156075, exp.car));
exp = exp.cdr;
} else { return KStream.theEmptyStream; }
if(!((exp == Compound.nil) || !(exp.cdr == Compound.nil))){
return ApplyMatchResult(BindCar(exp.car,cframe,env,globals),env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Runs the guard with the candidate frame adjoined to env. An empty result rejects the frame, and
 /// a single result keeps it unless it is Globals.FALSE. A multi-value result goes through label
 /// 12, which yields the frame once per non-FALSE value, so three values with two non-FALSE produce
 /// the same frame twice.
 /// </summary>
 public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals){ 
Flowable ifresult = null;
if((matchresult == KStream.theEmptyStream)){ 
return KStream.theEmptyStream;
 }
ifresult = null;
// The candidate is a Frame passed around as a Flowable, hence the cast back.
ifresult = ProcessMatch(env.adjoin((Frame)(Object)matchresult),globals);
if((ifresult == KStream.theEmptyStream)){ 
ifresult = KStream.theEmptyStream;
 } else if((ifresult.isSingletonStream())){ 
if((ifresult != Globals.FALSE)){ 
ifresult = matchresult;
 } else {ifresult = KStream.theEmptyStream; }
 } else { 
ifresult = ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 12, matchresult));}
return ifresult;
}
 /// <summary>
 /// Calls the function bound to z151363 with the values of m49948, bound by MatchTwoElements, and
 /// m54900, bound by BindCar.
 /// </summary>
 public Flowable ProcessMatch(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.z151363).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(env.lookupVariable(SymbolCatalog.m54900).crossCons(Compound.nil)), null,globals);
}
 public Flowable BindCar(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m54900, exp));
return cframe;
}
 /// <summary>
 /// After the form matches, label 11 binds the element itself to m56040.
 /// </summary>
 public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals){ 
Flowable ifresult = null; 
ifresult = MatchFunctorHead(exp,cframe,env,globals);
return ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 11, exp, env, globals));
}
 public Flowable BindSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m56040, exp));
return cframe;
}
 public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148)) != null)){
return MatchPairHead(((Compound)exp).cdr,cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Same shape as MatchPairPattern: exactly two arguments, the first bound to z156063 and the
 /// second to m52074, then filtered by the z151365 guard.
 /// </summary>
 public Flowable MatchPairHead(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
cframe = cframe.addBinding(new Binding(SymbolCatalog.z156063, exp.car));
exp = exp.cdr;
} else { return KStream.theEmptyStream; }
if(!((exp == Compound.nil) || !(exp.cdr == Compound.nil))){
return ApplyHeadResult(BindHead(exp.car,cframe,env,globals),env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Same filtering as ApplyMatchResult, with label 10 doing the per-value check.
 /// </summary>
 public Flowable ApplyHeadResult(Flowable matchresult, Environment env, Globals globals){ 
Flowable ifresult = null;
if((matchresult == KStream.theEmptyStream)){ 
return KStream.theEmptyStream;
 }
ifresult = null;
ifresult = ProcessHeadMatch(env.adjoin((Frame)(Object)matchresult),globals);
if((ifresult == KStream.theEmptyStream)){ 
ifresult = KStream.theEmptyStream;
 } else if((ifresult.isSingletonStream())){ 
if((ifresult != Globals.FALSE)){ 
ifresult = matchresult;
 } else {ifresult = KStream.theEmptyStream; }
 } else { 
ifresult = ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 10, matchresult));}
return ifresult;
}
 /// <summary>
 /// Calls z151365 with the values of m49948 and m52074.
 /// </summary>
 public Flowable ProcessHeadMatch(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.z151365).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(env.lookupVariable(SymbolCatalog.m52074).crossCons(Compound.nil)), null,globals);
}
 public Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m52074, exp));
return cframe;
}
 /// <summary>
 /// The first argument of clause 3 must be a segment whose list is non-empty.
 /// </summary>
 public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if((exp is SegmentAtom)){
return MatchSegmentSequence(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// The head must be an m50148 form of two arguments, and label 9 then binds the rest of that list
 /// to SegmentKey.
 /// </summary>
 public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
return MatchAfterSegment(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals){ 
return BindSegmentRest(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Binds SegmentKey to everything after the first element, possibly empty.
 /// </summary>
 public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
return cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp,Compound.nil)));
}
 /// <summary>
 /// Label 8 binds the matched first element itself to z156041.
 /// </summary>
 public Flowable MatchAfterSegment(Sexp exp, Frame cframe, Environment env, Globals globals){ 
Flowable ifresult = null; 
ifresult = MatchFunctorAfterSegment(exp,cframe,env,globals);
return ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 8, exp, env, globals));
}
 public Flowable BindAfterSegment(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.z156041, exp));
return cframe;
}
 public Flowable MatchFunctorAfterSegment(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148)) != null)){
return MatchTwoElements(((Compound)exp).cdr,cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Exactly two arguments are required, and they are bound to m52276 and m49948; m49948 is later
 /// read by both guards.
 /// </summary>
 public Flowable MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals){ 
if((exp.Length() == 2)){
cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.m49948, exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Body of clause 3. It calls z149699 on a list that appends the z156039 segment, then m56040,
 /// z156041 and m56042 as single items, then the z156043 segment, and passes SegmentKey followed by
 /// that result to m56016. Example: z156039 = (p), m56040 = h, z156041 = f, m56042 = i and z156043
 /// = (q r) give (p h f i q r).
 /// </summary>
 public Flowable BuildResult(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.m56016).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z156039).crossAppend(env.lookupVariable(SymbolCatalog.m56040).crossCons(env.lookupVariable(SymbolCatalog.z156041).crossCons(env.lookupVariable(SymbolCatalog.m56042).crossCons(env.lookupVariable(SymbolCatalog.z156043).crossAppend(Compound.nil))))), null,globals).crossCons(Compound.nil)), null,globals);
}
 /// <summary>
 /// Clause 2 entry. The first argument must be a non-empty segment headed by an m50148 form of two
 /// arguments, and label 6 then requires exactly one more argument, which must be an empty segment.
 /// </summary>
 public Flowable MatchEmptyList(Compound exp, Environment env, Globals globals){ 
Frame cframe = PairFrame.nil;
if(!(exp == Compound.nil)){
return MatchSegmentEmpty(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// The single remaining argument must be a SegmentAtom whose isEmpty is true; if it is, control
 /// falls through and the frame is returned unchanged.
 /// </summary>
 public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))){
if((exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())){ 
} else { return KStream.theEmptyStream;}
return cframe;
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchSegmentEmpty(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if((exp is SegmentAtom)){
return MatchSegmentItems(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Label 5 binds the elements after the head to SegmentKey.
 /// </summary>
 public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals){ 
if(!(exp == Compound.nil)){
return MatchBodyItem(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 5, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals){ 
return BindSegmentBody(exp,exp,cframe,env,globals);
}
 public Flowable BindSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
return cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp,Compound.nil)));
}
 /// <summary>
 /// Label 4 binds the matched head element to m56022.
 /// </summary>
 public Flowable MatchBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals){ 
Flowable ifresult = null; 
ifresult = MatchBodyFunctor(exp,cframe,env,globals);
return ifresult.flatmap((InternalFunction)new GenericInternalFunction(this, 4, exp, env, globals));
}
 public Flowable BindBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals){ 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m56022, exp));
return cframe;
}
 public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148)) != null)){
return MatchBodyPair(((Compound)exp).cdr,cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// Same as MatchTwoElements: exactly two arguments, bound to m52276 and m49948.
 /// </summary>
 public Flowable MatchBodyPair(Compound exp, Frame cframe, Environment env, Globals globals){ 
if((exp.Length() == 2)){
cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.m49948, exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Body of clause 2: calls z149699 on the single value of m56022, then passes SegmentKey followed
 /// by that result to m56016.
 /// </summary>
 public Flowable BuildSequenceResult(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.m56016).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m56022).crossCons(Compound.nil), null,globals).crossCons(Compound.nil)), null,globals);
}
 /// <summary>
 /// Clause 1: exactly two arguments, the first an empty segment, and the second is bound to m56018.
 /// No search is involved, so at most one frame results.
 /// </summary>
 public Flowable MatchLengthTwo(Compound exp, Environment env, Globals globals){ 
Frame cframe = PairFrame.nil;
if((exp.Length() == 2)){
if(!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())){ 
return KStream.theEmptyStream;
 } else { 
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.m56018, exp.car));
exp = exp.cdr;
return cframe;}
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Body of clause 1 returns the m56018 value as is.
 /// </summary>
 public Flowable LookupResult(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.m56018);
}
 /// <summary>
 /// Clause 0 entry. The first argument must be a StringAtom whose characters are split three ways,
 /// and label 2 then checks the remaining arguments against the middle part.
 /// </summary>
 public Flowable MatchCharSequence(Compound exp, Environment env, Globals globals){ 
Frame cframe = PairFrame.nil;
if(!(exp == Compound.nil)){
return MatchStringAtom(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, exp.cdr, env, globals));
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals){ 
return MatchSegmentChars(exp,cframe,env,globals);
}
 /// <summary>
 /// Walks the z155985 segment from start to end, requiring exp to hold equalp elements in the same
 /// order and then to end. Example: characters a b c split as [a], [b], [c] match only a single
 /// remaining argument equalp to b. An empty middle matches only when no arguments remain.
 /// </summary>
 public Flowable MatchSegmentChars(Compound exp, Frame cframe, Environment env, Globals globals){ 
Compound end = null;
Compound iter = null;
Sexp sexp = cframe.getBinding(SymbolCatalog.z155985).firstValue();
if((sexp is SegmentAtom)){
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsexp = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)sexp;
end = xsexp.getEnd();
iter = xsexp.getStart();
}else {throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");}
while(iter != end){
// Running out of arguments before the segment ends fails.
if(exp != Compound.nil){
// A mismatched element ends this split with no frames.
if(!exp.car.equalp(iter.car)){
return KStream.theEmptyStream;
}}
else{return KStream.theEmptyStream;}
iter = iter.cdr;
exp = exp.cdr;
}
// Extra arguments after the segment also fail.
return MatchEndOfList(exp,cframe,env,globals);
}
 public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals){ 
if((exp == Compound.nil)){
return cframe;
} else { return KStream.theEmptyStream; }
}
 /// <summary>
 /// toCharList turns the string into a character list so it can be split like any other list.
 /// </summary>
 public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals){ 
if((exp is StringAtom)){
return MatchCharacters(((StringAtom)exp).toCharList(),cframe,env,globals);
} else { return KStream.theEmptyStream; }
}
 public Flowable MatchCharacters(Compound exp, Frame cframe, Environment env, Globals globals){ 
return MatchCharSegment(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Outer split: the prefix bound to m51024 grows by one character per failed attempt, with label 1
 /// resuming at the next split. MatchSegmentTail returns a frame even for an empty middle, so the
 /// first try, with an empty prefix, succeeds; longer prefixes come from the promise.
 /// </summary>
 public Flowable MatchCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
Frame ret_cf55_8 = cframe;
Flowable ifresult = null; 
SegmentAtom segmentAtom = new SegmentAtom(iseg,exp); 
cframe = cframe.addBinding(new Binding(SymbolCatalog.m51024, segmentAtom));
while (exp != Compound.nil){
if((ifresult = MatchRemaining(exp,cframe,env,globals)) != KStream.theEmptyStream){ 
return ifresult.interleave((Forzable)new GenericPromise(this, 1,  exp, iseg, ret_cf55_8, env, globals));}
exp = exp.cdr;
segmentAtom.setEnd(exp);
}
return MatchRemaining(exp,cframe,env,globals);
}
 public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals){ 
return MatchSegmentTail(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Inner split: after the m51024 prefix, the next prefix is bound to z155985 and everything after
 /// it to z155987. The first split has an empty middle; longer middles are produced on demand
 /// through label 0.
 /// </summary>
 public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
Frame ret_cf55_8 = cframe;
Flowable ifresult = null; 
SegmentAtom segmentAtom = new SegmentAtom(iseg,exp); 
cframe = cframe.addBinding(new Binding(SymbolCatalog.z155985, segmentAtom));
while (exp != Compound.nil){
if((ifresult = MatchTailItems(exp,cframe,env,globals)) != KStream.theEmptyStream){ 
return ifresult.interleave((Forzable)new GenericPromise(this, 0,  exp, iseg, ret_cf55_8, env, globals));}
exp = exp.cdr;
segmentAtom.setEnd(exp);
}
return MatchTailItems(exp,cframe,env,globals);
}
 public Flowable MatchTailItems(Compound exp, Frame cframe, Environment env, Globals globals){ 
return BindSegmentTail(exp,exp,cframe,env,globals);
}
 /// <summary>
 /// Binds z155987 to the rest of the characters, so this step does not fail.
 /// </summary>
 public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
return cframe.addBinding(new Binding(SymbolCatalog.z155987, new SegmentAtom(exp,Compound.nil)));
}
 /// <summary>
 /// Body of clause 0. It applies ApplyOperator to the m51024 segment, and separately to the z155987
 /// segment. It calls m55978 with the second result followed by the z155985 elements, then calls
 /// z149699 with the first result followed by the elements of m55978's result.
 /// </summary>
 public Flowable BuildVariableList(Environment env, Globals globals){ 
return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.m51024).crossAppend(Compound.nil), null,globals).crossCons(env.lookupVariable(SymbolCatalog.m55978).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z155987).crossAppend(Compound.nil), null,globals).crossCons(env.lookupVariable(SymbolCatalog.z155985).crossAppend(Compound.nil)), null,globals).crossAppend(Compound.nil)), null, globals);
}
/// <summary>
/// Continuation dispatcher. Each label matches one GenericInternalFunction or GenericPromise
/// created in this class, state holds the extra arguments given at creation in the same order, and
/// arg is the value the stream passes in.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){ Flowable callresult = null;
 switch(label){ case 18: 
InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());
// Labels 18, 7 and 3 run a clause body for each solution when all are asked for. The head of arg
// is adjoined to the closure's own env, since state carries only globals.
callresult = BuildResult(InternalFunction.addjoinresult, (Globals)state[0]);
 break; case 17: 
callresult = MatchSingleElement((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 16: 
callresult = MatchSegmentPattern(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
 break; case 15: 
callresult = MatchRemainingElements((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 14: 
callresult = MatchSegmentStart((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 13: 
callresult = BindSingle((Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 12: 
if((arg != Globals.FALSE)){ 
callresult = (Flowable)state[0];
 } else { return KStream.theEmptyStream; }
 break; case 11: 
callresult = BindSecondary((Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 10: 
if((arg != Globals.FALSE)){ 
callresult = (Flowable)state[0];
 } else { return KStream.theEmptyStream; }
 break; case 9: 
callresult = MatchSegmentRest((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 8: 
callresult = BindAfterSegment((Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 7: 
InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());
callresult = BuildSequenceResult(InternalFunction.addjoinresult, (Globals)state[0]);
 break; case 6: 
callresult = MatchEmptySegment((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 5: 
callresult = MatchSegmentBody((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 4: 
callresult = BindBodyItem((Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 3: 
InternalFunction.addjoinresult = env.adjoin((Frame)(Object)arg.getHead());
callresult = BuildVariableList(InternalFunction.addjoinresult, (Globals)state[0]);
 break; case 2: 
callresult = MatchCharList((Compound)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
 break; case 1: 
callresult = MatchCharSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
 break; case 0: 
callresult = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
 break;}
return callresult;
}
/// <summary>
/// Selects the clause apply runs: 3, 2, 1 or 0.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored.
/// </summary>
public MatchClosure2 (int _xxx_closureid_xxx_, Environment _xxx_env_xxx_,Globals globals) : base ( _xxx_env_xxx_){ closureid = _xxx_closureid_xxx_;  }
/// <summary>
/// Runs the clause chosen by closureid on args. When exp is not EndMarker, the body runs on the
/// first matching frame only and its result is returned. When it is EndMarker, every frame goes
/// through the body lazily via labels 18, 7 and 3. Clause 1 uses its single frame either way.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){ Flowable tmpval540 = null;
 bool flag546; switch(closureid){ case 3: 
if(((tmpval540 = MatchSequence(args,env,globals)) != KStream.theEmptyStream)){ 
if((exp != SymbolCatalog.EndMarker)){ 
return BuildResult(env.adjoin((Frame)(Object)tmpval540.getHead()),globals);
 } else { 
return tmpval540.flatmap((InternalFunction)new GenericInternalFunction(this, 18,  globals));}
}
 break; case 2: 
if(((tmpval540 = MatchEmptyList(args,env,globals)) != KStream.theEmptyStream)){ 
if((exp != SymbolCatalog.EndMarker)){ 
return BuildSequenceResult(env.adjoin((Frame)(Object)tmpval540.getHead()),globals);
 } else { 
return tmpval540.flatmap((InternalFunction)new GenericInternalFunction(this, 7,  globals));}
}
 break; case 1: 
if(((tmpval540 = MatchLengthTwo(args,env,globals)) != KStream.theEmptyStream)){ 
return LookupResult(env.adjoin((Frame)(Object)tmpval540.getHead()),globals);
 }
 break; case 0: 
if(((tmpval540 = MatchCharSequence(args,env,globals)) != KStream.theEmptyStream)){ 
if((exp != SymbolCatalog.EndMarker)){ 
return BuildVariableList(env.adjoin((Frame)(Object)tmpval540.getHead()),globals);
 } else { 
return tmpval540.flatmap((InternalFunction)new GenericInternalFunction(this, 3,  globals));}
}
 break;}
 // After a failed match, EndMarker gives the empty stream, a SymbolAtom exp is returned as is, and
 // any other exp raises OutOfTheLanguageException.
 flag546 = (tmpval540 == KStream.theEmptyStream);
if (flag546){ 
 flag546= (exp == SymbolCatalog.EndMarker);
if (flag546){ 
return KStream.theEmptyStream;
 } else if (exp is SymbolAtom){ 
return exp;
 } else { throw new OutOfTheLanguageException(exp); }
 } else { return null; }}
/// <summary>
/// Makes a closure running the same clause over another environment; globals is passed as null
/// since the constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new MatchClosure2(closureid, env, null);
}
	}
}
