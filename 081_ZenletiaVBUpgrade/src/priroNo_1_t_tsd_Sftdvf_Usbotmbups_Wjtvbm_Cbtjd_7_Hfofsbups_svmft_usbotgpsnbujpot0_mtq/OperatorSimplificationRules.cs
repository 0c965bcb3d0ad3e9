/*
 * Rewrites argument lists by pattern matching and then rebuilds them through functions looked up
 * in the environment. closureid picks one of four rules: two match a pair whose second element is
 * a minus or plus form over the first element, and two flatten one nested concat or seq form into
 * its enclosing list. Each rule's Match methods return either KStream.theEmptyStream or a stream
 * of binding frames. The matching Build method adjoins a frame to the environment, reads the bound
 * symbols back and applies the registered builder function. Lazy continuations reenter through
 * call, using integer labels that apply and the segment scanners hand to GenericPromise and
 * GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq{
[Serializable]
public class OperatorSimplificationRules:ClosureAtom{
/// <summary>
/// Binds Exp to the first argument and then requires exactly one more argument, so only two-element
/// lists can match; an empty or longer list gives the empty stream.
/// </summary>
public Flowable MatchSubtractAssign(Compound exp,Environment env,Globals globals){Frame cframe=PairFrame.nil;
if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(SymbolRegistry.Exp,(Flowable)exp.car));exp=exp.cdr;}else{
return KStream.theEmptyStream;}if(exp==Compound.nil||exp.cdr!=Compound.nil){return KStream.theEmptyStream;}
return MatchMinusOperand(exp.car,cframe,env,globals);}
public Flowable MatchMinusOperand(Sexp exp,Frame cframe,Environment env,Globals globals){
// A null result from the functor check means the operand is not a minus form, so the rule fails.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.MinusMarker))!=null){
return MatchMinusArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable MatchMinusArgs(Compound exp,Frame cframe,Environment env,Globals globals){
// The minus form must have exactly two arguments, and the first must be equalp to the value
// already bound to Exp. For example, args (x (minus x y)) bind Exp=x and Other=y, while (x (minus
// z y)) fails.
if(exp.Length()==2){if(!cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car)){return KStream.theEmptyStream;}
// The frame itself is returned as the single match result; the second exp=exp.cdr has no effect on
// that result.
exp=exp.cdr;cframe=cframe.addBinding(new Binding(SymbolRegistry.Other,(Flowable)exp.car));exp=exp.cdr;return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Applies the function bound to SubtractAssignMarker to the two-element list (Exp Other), built by
/// consing onto Compound.nil.
/// </summary>
public Flowable BuildSubtractAssign(Environment env,Globals globals){return env.lookupVariable(SymbolRegistry.SubtractAssignMarker).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.Other).crossCons(Compound.nil)),null,globals);}
/// <summary>
/// Same shape as the subtract rule, checking for a plus form instead of a minus form.
/// </summary>
public Flowable MatchAddAssign(Compound exp,Environment env,Globals globals){Frame cframe=PairFrame.nil;
if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(SymbolRegistry.Exp,(Flowable)exp.car));exp=exp.cdr;}else{
return KStream.theEmptyStream;}if(exp==Compound.nil||exp.cdr!=Compound.nil){return KStream.theEmptyStream;}
return MatchPlusOperand(exp.car,cframe,env,globals);}
public Flowable MatchPlusOperand(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PlusMarker))!=null){
return MatchPlusArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable MatchPlusArgs(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp.Length()==2){if(!cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car)){return KStream.theEmptyStream;}
exp=exp.cdr;cframe=cframe.addBinding(new Binding(SymbolRegistry.Other,(Flowable)exp.car));exp=exp.cdr;return cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// Like BuildSubtractAssign, but it applies the function bound to AddAssignMarker.
/// </summary>
public Flowable BuildAddAssign(Environment env,Globals globals){return env.lookupVariable(SymbolRegistry.AddAssignMarker).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.Other).crossCons(Compound.nil)),null,globals);}
public Flowable MatchConcatFlatten(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
return MatchConcatSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// Scans the argument list for a nested concat form and binds R1 to the prefix before it. The
/// prefix is a SegmentAtom from iseg to exp that grows in place through setEnd after each failed
/// position.
/// </summary>
public Flowable MatchConcatSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Frame cframe2=cframe;
Flowable temp=null;
SegmentAtom tempSegment=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolRegistry.R1,(Flowable)tempSegment));
while(exp!=Compound.nil){
// On the first hit, further solutions are deferred: label 4 restarts the scan just past this
// element, using the original frame cframe2 and a fresh segment. For example, (a (concat b c) d)
// yields R1=(a), R2=(b c), R3=(d), and the deferred scan then fails at d.
if((temp=MatchConcatElement(exp,cframe,env,globals))!=KStream.theEmptyStream){return temp.interleave(new GenericPromise(this,4,new object[]{exp,iseg,cframe2,env,globals}));}
exp=exp.cdr;
// Mutating the shared segment is only done after the element at this position gave no frames, so
// no returned frame still refers to the shorter prefix.
tempSegment.setEnd(exp);
}return MatchConcatElement(exp,cframe,env,globals);}
public Flowable MatchConcatElement(Compound exp,Frame cframe,Environment env,Globals globals){
// For each frame from the nested concat check, label 3 binds R3 to the elements that follow the
// matched one.
if(exp!=Compound.nil){return MatchNestedConcat(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals
}));}
else
return KStream.theEmptyStream;}
public Flowable MatchConcatRest(Compound exp,Frame cframe,Environment env,Globals globals){
return BindConcatRest(exp,exp,cframe,env,globals);}
/// <summary>
/// R3 runs from exp to the end of the list; the returned frame is the match result.
/// </summary>
public Flowable BindConcatRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolRegistry.R3, (Flowable)new SegmentAtom(exp, Compound.nil)));}
public Flowable MatchNestedConcat(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConcatMarker))!=null){
return MatchNestedConcatArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable MatchNestedConcatArgs(Compound exp,Frame cframe,Environment env,Globals globals){
return BindNestedConcatArgs(exp,exp,cframe,env,globals);}
/// <summary>
/// R2 holds every argument of the nested concat form as an open-ended segment.
/// </summary>
public Flowable BindNestedConcatArgs(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolRegistry.R2, (Flowable)new SegmentAtom(exp, Compound.nil)));}
/// <summary>
/// Splices R1, R2 and R3 together with crossAppend, so (a (concat b c) d) becomes the argument list
/// (a b c d) for the ConcatMarker function.
/// </summary>
public Flowable BuildConcatFlatten(Environment env,Globals globals){return env.lookupVariable(SymbolRegistry.ConcatMarker).apply(env.lookupVariable(SymbolRegistry.R1).crossAppend(env.lookupVariable(SymbolRegistry.R2).crossAppend(env.lookupVariable(SymbolRegistry.R3).crossAppend(Compound.nil))),null,globals);}
public Flowable MatchSeqFlatten(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
return MatchSeqSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// Mirrors MatchConcatSegment with S1/S2/S3 and the seq functor, resuming through label 1 instead
/// of label 4.
/// </summary>
public Flowable MatchSeqSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Frame cframe2=cframe;
Flowable temp=null;
SegmentAtom tempSegment=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)tempSegment));
while(exp!=Compound.nil){
if((temp=MatchSeqElement(exp,cframe,env,globals))!=KStream.theEmptyStream){return temp.interleave(new GenericPromise(this,1,new object[]{exp,iseg,cframe2,env,globals}));}
exp=exp.cdr;
tempSegment.setEnd(exp);
}return MatchSeqElement(exp,cframe,env,globals);}
public Flowable MatchSeqElement(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp!=Compound.nil){return MatchNestedSeq(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals
}));}
else
return KStream.theEmptyStream;}
public Flowable MatchSeqRest(Compound exp,Frame cframe,Environment env,Globals globals){
return BindSeqRest(exp,exp,cframe,env,globals);}
public Flowable BindSeqRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolRegistry.S3, (Flowable)new SegmentAtom(exp, Compound.nil)));}
public Flowable MatchNestedSeq(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.SeqMarker))!=null){
return MatchNestedSeqArgs(((Compound)exp).cdr,cframe,env,globals);}
return KStream.theEmptyStream;
}
public Flowable MatchNestedSeqArgs(Compound exp,Frame cframe,Environment env,Globals globals){
return BindNestedSeqArgs(exp,exp,cframe,env,globals);}
public Flowable BindNestedSeqArgs(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){return cframe=cframe.addBinding(new Binding(SymbolRegistry.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));}
/// <summary>
/// Same splice as BuildConcatFlatten, but it hands the result to the function bound to
/// ExpListMarker rather than to a seq builder.
/// </summary>
public Flowable BuildSeqFlatten(Environment env,Globals globals){return env.lookupVariable(SymbolRegistry.ExpListMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil))),null,globals);}

/// <summary>
/// closureid selects the rule that apply runs: 3 subtract, 2 add, 1 concat, 0 seq. The globals
/// argument is not stored.
/// </summary>
public int closureid=0;public OperatorSimplificationRules(int cid,Environment env,Globals globals):base(env){closureid=cid;}

/// <summary>
/// Runs deferred work by label. Labels 7, 6, 5 and 2 build from the head frame of arg. Labels 4 and
/// 1 resume a segment scan after state[0]. Labels 3 and 0 treat arg as the frame to extend with the
/// rest segment.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg){
Flowable returnValue=null;
switch(label){
case 7:
// The adjoined environment goes through the static InternalFunction.addjoinresult before it is
// passed on.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnValue=BuildSubtractAssign(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 6:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnValue=BuildAddAssign(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 5:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnValue=BuildConcatFlatten(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 4:
returnValue=MatchConcatSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
case 3:
returnValue=MatchConcatRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
case 2:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnValue=BuildSeqFlatten(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 1:
returnValue=MatchSeqSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
case 0:
returnValue=MatchSeqRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return returnValue;
}
/// <summary>
/// When exp is not CallXOperator, only the head frame is built into a single result. When exp is
/// CallXOperator, every frame is built lazily through flatmap.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable returnValue=null;
Flowable toTry=null;
switch(closureid){
case 3:
toTry=MatchSubtractAssign(args,env,globals);
// Reference comparison: only the exact CallXOperator instance selects the all-solutions path.
if(toTry!=KStream.theEmptyStream){if(exp!=SymbolRegistry.CallXOperator){returnValue=BuildSubtractAssign(env.adjoin((Frame)toTry.getHead()),globals);
}else{
returnValue=toTry.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));}}
break;
case 2:
toTry=MatchAddAssign(args,env,globals);
if(toTry!=KStream.theEmptyStream){if(exp!=SymbolRegistry.CallXOperator){returnValue=BuildAddAssign(env.adjoin((Frame)toTry.getHead()),globals);
}else{
returnValue=toTry.flatmap(new GenericInternalFunction(this,6,new object[]{globals}));}}
break;
case 1:
toTry=MatchConcatFlatten(args,env,globals);
if(toTry!=KStream.theEmptyStream){if(exp!=SymbolRegistry.CallXOperator){returnValue=BuildConcatFlatten(env.adjoin((Frame)toTry.getHead()),globals);
}else{
returnValue=toTry.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));}}
break;
case 0:
toTry=MatchSeqFlatten(args,env,globals);
if(toTry!=KStream.theEmptyStream){if(exp!=SymbolRegistry.CallXOperator){returnValue=BuildSeqFlatten(env.adjoin((Frame)toTry.getHead()),globals);
}else{
returnValue=toTry.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));}}
break;
}
// On no match, CallXOperator callers get the empty stream and a SymbolAtom exp is returned
// unchanged. Any other exp raises OutOfTheLanguageException.
if(toTry==KStream.theEmptyStream){
if(exp==SymbolRegistry.CallXOperator){
returnValue=KStream.theEmptyStream;
}else{
if(exp is SymbolAtom){returnValue=exp;
}else{
throw new OutOfTheLanguageException(exp);
}
}
}
return returnValue;
}
/// <summary>
/// The copy keeps the same closureid and therefore the same rule, rebinds it to the given
/// environment and passes null for globals.
/// </summary>
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return new OperatorSimplificationRules(closureid,env,null);}
}
}
