/*
 * Matches a skeleton s-expression headed by the ActiveX skeleton functor and the VbKey marker,
 * passing Frame bindings through a chain of small methods. Each method returns a Flowable of
 * solution frames, or KStream.theEmptyStream on failure. After the marker, one loop binds IsAlias
 * over a leading run of alias items, a second loop binds IsRenames over the run of renames items
 * that follows, and the unconsumed tail is bound to Rest. Each loop keeps a single frame while
 * every step yields one solution, and hands off to a flatmap continuation once a step yields
 * several. ExpandRule runs the MatchRule chain on MySkeleton and rewrites TmpSkeletons from the
 * first solution.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
public partial class SegmentMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Entry point: a non-null check result means exp is a compound with the skeleton functor, so its
/// cdr holds the arguments.
/// </summary>
public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ActiveXSkeletonType))!=null){return MatchAfterKeyword(((Compound)exp).cdr,cframe,env,globals);}
else{return KStream.theEmptyStream;}}
public Flowable MatchAfterKeyword(Compound exp, Frame cframe, Environment env,Globals globals)
{
// The argument list must be non-empty and start with VbKey; the marker is dropped, and an empty
// list or any other first element fails.
if(!(exp == Compound.nil || exp.car.equalp((Sexp)ActiveXTypeAtoms.VbKey) == false)){exp=exp.cdr;}
else {return KStream.theEmptyStream;}
return MatchSegmentLoop(exp,exp,cframe,env,globals);}
/// <summary>
/// Both list arguments start out as the same cell, so the IsAlias segment begins empty and grows as
/// items match.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{ Flowable result=null;
var iterframe = cframe;
// The SegmentAtom is bound into cframe before the loop and widened in place by setEnd, so the
// bound segment covers exactly the consumed items.
var iterframevar = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias, iterframevar));
while( exp != Compound.nil )
{
// Items are matched against iterframe, which starts without the IsAlias binding and collects
// whatever bindings each successful item adds.
if((result=MatchElement2(exp.car,iterframe ,env,globals))!=KStream.theEmptyStream)
{
exp = exp.cdr;
// Only one solution means matching can continue in this loop. Several mean the rest of the loop is
// passed to a continuation via flatmap, with the remaining list and the segment start.
if(result.isSingletonStream())
{  iterframe = (Frame)result.getHead();}
else
 {return result.flatmap(new GenericInternalFunction(this,14,exp,iseg, env,globals));}
}
else
{return MatchEnd(exp, cframe, env, globals);}
iterframevar.setEnd(exp);}
return MatchEnd(exp,cframe, env,globals);}
public Flowable MatchElement2(Sexp exp, Frame cframe, Environment env,Globals globals)
{ return MatchSingleElement(exp,cframe,env,globals);}
public Flowable MatchEnd(Compound exp, Frame cframe, Environment env,Globals globals)
{return MatchSequenceLoop(exp,exp,cframe,env,globals);}
public Flowable MatchSequenceLoop(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{ Flowable result=null;
var iterframe = cframe;
var iterframevar = new SegmentAtom(iseg,exp);
// Same scheme as the alias loop, with IsRenames bound to a segment that starts at the current
// position.
cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, iterframevar));
while( exp != Compound.nil )
{
if((result=MatchItem(exp.car,iterframe ,env,globals))!=KStream.theEmptyStream)
{
exp = exp.cdr;
if(result.isSingletonStream())
{  iterframe = (Frame)result.getHead();}
else
 {return result.flatmap(new GenericInternalFunction(this,13,exp,iseg, env,globals));}
}
else
{return MatchRest2(exp, cframe, env, globals);}
iterframevar.setEnd(exp);}
return MatchRest2(exp,cframe, env,globals);}
public Flowable MatchItem(Sexp exp, Frame cframe, Environment env,Globals globals)
{ return MatchConsPattern(exp,cframe,env,globals);}
public Flowable MatchRest2(Compound exp, Frame cframe, Environment env,Globals globals)
{return BindRemainder(exp,exp,cframe,env,globals);}
/// <summary>
/// Rest receives the unconsumed tail, from exp to the end of the list. For (x y) left over, Rest
/// covers both cells.
/// </summary>
public Flowable BindRemainder(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{return cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));}
public Flowable MatchConsPattern(Sexp exp, Frame cframe, Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.RenamesToType))!=null){return MatchWithBinding(((Compound)exp).cdr,cframe,env,globals);}
else{return KStream.theEmptyStream;}}
public Flowable MatchWithBinding(Compound exp, Frame cframe, Environment env,Globals globals)
{
// When S is already bound by an earlier item, the arguments must repeat that segment. Otherwise a
// new S segment is opened.
if(cframe.getValue(SymbolNames.S)!=null){return MatchBoundSegment3(exp,cframe,env,globals);}
else{return MatchInterleaved(exp,exp,cframe,env,globals);}}
public Flowable MatchInterleaved(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{ var sframe = cframe; Flowable result=null;
// The S segment starts empty at the first argument and is extended each time the loop advances.
var iterframevar = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolNames.S, iterframevar));
while( exp != Compound.nil )
{
// CheckAtEnd succeeds only on nil, and the loop runs only while exp is non-nil, so each pass
// advances one cell. S ends up spanning every argument, and the final CheckAtEnd returns the
// frame.
if((result=CheckAtEnd(exp ,cframe,env,globals))!=KStream.theEmptyStream)
{
// On a success, that result is interleaved with a deferred alternative built from the position,
// the segment start and sframe, the frame without S.
return result.interleave(new GenericPromise(this,12,exp,iseg,sframe,env,globals));
}
else
{exp = exp.cdr;}
iterframevar.setEnd(exp);}
return CheckAtEnd(exp,cframe, env,globals);}
public Flowable MatchBoundSegment3(Compound exp, Frame cframe, Environment env,Globals globals)
{Compound iterEnd=null; Compound iterIni=null;
// S must hold a SegmentAtom. Any other value stops matching with an exception instead of an empty
// stream.
Sexp arg = cframe.getBinding(SymbolNames.S).firstValue();
SegmentAtom auxIterFrame;
if(arg is SegmentAtom)
{auxIterFrame =(SegmentAtom)arg;
 iterEnd = auxIterFrame.getEnd();
 iterIni = auxIterFrame.getStart();
}
else{
 throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");}
// Walks the bound segment cell by cell from start to end, comparing each element with the next
// argument using equalp. If S spans (a b) and the arguments are (a b), both advance twice.
while( iterIni != iterEnd )
{
// The match fails if the arguments run out before the segment does, or on the first unequal
// element.
if(exp == Compound.nil || exp.car.equalp(iterIni.car)==false){return KStream.theEmptyStream;}
iterIni=iterIni.cdr;
exp=exp.cdr;
}
// Leftover arguments after the segment fail the match. Arguments and segment must have the same
// length.
return FinishMatch2(exp, cframe, env,globals);}
public Flowable FinishMatch2(Compound exp, Frame cframe, Environment env,Globals globals)
{
if( exp == Compound.nil ){return cframe;}
else{return KStream.theEmptyStream;}}
public Flowable CheckAtEnd(Compound exp, Frame cframe, Environment env,Globals globals)
{
if( exp == Compound.nil ){return cframe;}
else{return KStream.theEmptyStream;}}
public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.AliasType))!=null){return MatchSingleBinding2(((Compound)exp).cdr,cframe,env,globals);}
else{return KStream.theEmptyStream;}}
public Flowable MatchSingleBinding2(Compound exp, Frame cframe, Environment env,Globals globals)
{
// The alias item must carry exactly one argument. Zero or two or more arguments fail.
if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
// A name already bound to AliasName must equal this argument. This makes repeated alias items
// agree on one value.
if(cframe.getValue(SymbolNames.AliasName)!=null)
{if (!cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car)){return KStream.theEmptyStream;} 
exp=exp.cdr;
}else{cframe=cframe.addBinding(new Binding(SymbolNames.AliasName,exp.car));exp=exp.cdr;}
return cframe;
}else{return KStream.theEmptyStream;}
}
/// <summary>
/// MySkeleton is matched from an empty PairFrame, so every binding the rule uses comes from this
/// match.
/// </summary>
public Flowable ExpandRule(Environment env,Globals globals)
{ var tempNode = env.lookupVariable(SymbolNames.MySkeleton).getHead();
Flowable match=null;
Frame _nil = PairFrame.nil;
if((match=MatchRuleHead2(tempNode,_nil,env,globals))!=KStream.theEmptyStream)
{ env = env.adjoin((Frame)match.getHead());
// Calls the function held in Segment on a list made from TmpSkeletons and Rest, stores the result
// back into TmpSkeletons, and returns what setVariable returns.
return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Compound.nil)),null,globals));
}
// A skeleton that does not match leaves TmpSkeletons unchanged and yields nil.
return Compound.nil;}
public Flowable MatchRuleHead2(Sexp exp, Frame cframe, Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ActiveXSkeletonType))!=null){return MatchRuleBody2(((Compound)exp).cdr,cframe,env,globals);}
else{return KStream.theEmptyStream;}}
public Flowable MatchRuleBody2(Compound exp, Frame cframe, Environment env,Globals globals)
{
if(!(exp == Compound.nil || exp.car.equalp((Sexp)ActiveXTypeAtoms.VbKey) == false)){exp=exp.cdr;}
else {return KStream.theEmptyStream;}
return MatchRuleLoop(exp,exp,cframe,env,globals);}
/// <summary>
/// Mirrors MatchSegmentLoop, binding IsAlias, but each item goes through MatchRuleItem, and the
/// continuation tag is 11.
/// </summary>
public Flowable MatchRuleLoop(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{ Flowable result=null;
var iterframe = cframe;
var iterframevar = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias, iterframevar));
while( exp != Compound.nil )
{
if((result=MatchRuleItem(exp.car,iterframe ,env,globals))!=KStream.theEmptyStream)
{
exp = exp.cdr;
if(result.isSingletonStream())
{  iterframe = (Frame)result.getHead();}
else
 {return result.flatmap(new GenericInternalFunction(this,11,exp,iseg, env,globals));}
}
else
{return MatchRuleTail(exp, cframe, env, globals);}
iterframevar.setEnd(exp);}
return MatchRuleTail(exp,cframe, env,globals);}
public Flowable MatchRuleItem(Sexp exp, Frame cframe, Environment env,Globals globals)
{ return MatchArgumentList(exp,cframe,env,globals);}
public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env,Globals globals)
{return MatchRuleSequence(exp,exp,cframe,env,globals);}
/// <summary>
/// Mirrors MatchSequenceLoop, binding IsRenames, with continuation tag 10. A failing item sends the
/// rest to BindRuleRemainder.
/// </summary>
public Flowable MatchRuleSequence(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{ Flowable result=null;
var iterframe = cframe;
var iterframevar = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, iterframevar));
while( exp != Compound.nil )
{
if((result=MatchRuleElement(exp.car,iterframe ,env,globals))!=KStream.theEmptyStream)
{
exp = exp.cdr;
if(result.isSingletonStream())
{  iterframe = (Frame)result.getHead();}
else
 {return result.flatmap(new GenericInternalFunction(this,10,exp,iseg, env,globals));}
}
else
{return BindRuleRemainder(exp, cframe, env, globals);}
iterframevar.setEnd(exp);}
return BindRuleRemainder(exp,cframe, env,globals);}
public Flowable MatchRuleElement(Sexp exp, Frame cframe, Environment env,Globals globals)
{ return MatchRuleFunctor(exp,cframe,env,globals);}
public Flowable BindRuleRemainder(Compound exp, Frame cframe, Environment env,Globals globals)
{return BindRuleSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// Binds Rest to the unconsumed tail, like BindRemainder.
/// </summary>
public Flowable BindRuleSegment(Compound exp,Compound iseg, Frame cframe, Environment env,Globals globals)
{return cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));}
public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env,Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.RenamesToType))!=null){return MatchRuleWithBinding(((Compound)exp).cdr,cframe,env,globals);}
else{return KStream.theEmptyStream;}}
public Flowable MatchRuleWithBinding(Compound exp, Frame cframe, Environment env,Globals globals)
{
// Checks for an existing S binding, as MatchWithBinding does, but delegates to the rule-specific
// segment matchers.
if(cframe.getValue(SymbolNames.S)!=null){return MatchBoundSegment2(exp,cframe,env,globals);}
else{return MatchSegmentInterleave(exp,exp,cframe,env,globals);}}
}
}
