/*
 * Matches a list whose head is one of five marker keys (on-error-resume-next, resume, resume-next,
 * goto or label), given bare or as the inner expression of a typed expression, and then lets the
 * rest of the list through element by element, producing a stream of frames. smatch starts from an
 * empty frame and checks the input with WfeHelper before EvaluateCompound runs. EvaluateCompound
 * interleaves the five marker tests, which are chained lazily through GenericPromise labels 3 to
 * 0. Each frame that survives the marker tests goes to StartSequence through label 5. The call
 * method dispatches all of these deferred steps, so its labels and state-array layouts must stay
 * in step with the places that create them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq{
#region Entry class

[Serializable()]
public class Alternation: Property{public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeCheckExpression(exp))!=null){return (Flowable)EvaluateCompound((Compound)exp,cframe,env,globals);}return KStream.theEmptyStream;}
/// <summary>
/// An empty list yields no frames. Otherwise only the head is tested against the markers. For
/// example, a head equal to ResumeKey passes only the fourth test, giving one frame, which is then
/// fed with the tail to StartSequence.
/// </summary>
public Flowable EvaluateCompound(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp!=Compound.nil){return MatchFirstThenRest(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));}
return KStream.theEmptyStream;}
public Flowable StartSequence(Compound exp,Frame cframe,Environment env,Globals globals){return (Flowable)MatchEachElement(exp,exp,cframe,env,globals);}
/// <summary>
/// Walks the tail and moves the current frame forward while each element gives exactly one frame.
/// When an element gives several frames, the remaining tail is resumed for each of them through
/// label 4. iseg is only carried along in that state.
/// </summary>
public Flowable MatchEachElement(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){Flowable x=null;Frame _cframe=cframe;
while(exp!=Compound.nil)
{if((x=PassThrough(exp.car,_cframe,env,globals))!=KStream.theEmptyStream){exp=exp.cdr;if(x.isSingletonStream()){_cframe=(Frame)x.getHead();}else{return x.flatmap(new GenericInternalFunction(this,4,new object[]{exp,iseg,env,globals}));}}
else{return FinishSequence(exp,cframe,env,globals);}}
// Reached once the tail runs out; FinishSequence receives the frame this method was called with.
return FinishSequence(exp,cframe,env,globals);}
/// <summary>
/// Accepts any element without testing it and returns the incoming frame as the stream.
/// </summary>
public Flowable PassThrough(Sexp exp,Frame cframe,Environment env,Globals globals){
return (Flowable)cframe;}
/// <summary>
/// Succeeds only when the whole list has been consumed; a non-nil remainder yields the empty
/// stream.
/// </summary>
public Flowable FinishSequence(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp==Compound.nil){return (Flowable)cframe;}
return KStream.theEmptyStream;}
/// <summary>
/// The fifth marker is tried at once. The other four are deferred in a GenericPromise that call
/// resolves through label 3.
/// </summary>
public Flowable MatchFirstThenRest(Sexp exp,Frame cframe,Environment env,Globals globals){Frame _cframe=cframe;Flowable y=null;{y=MatchFifthMarker(exp,cframe,env,globals);return y.interleave(new GenericPromise(this,3,new object[]{exp,_cframe,env,globals}));}}
/// <summary>
/// Each marker test accepts the key itself or a typed expression wrapping it, and on success
/// returns the frame unchanged.
/// </summary>
public Flowable MatchFirstMarker(Sexp exp,Frame cframe,Environment env,Globals globals){if(!(exp.equalp(CodeSymbols.LabelKey)||(exp.typedExpressionp()&&(exp.getExpression().equalp(CodeSymbols.LabelKey)))))
{return KStream.theEmptyStream;}
return (Flowable)cframe;}
public Flowable MatchSecondMarker(Sexp exp,Frame cframe,Environment env,Globals globals){if(!(exp.equalp(CodeSymbols.VbGotoKey)||(exp.typedExpressionp()&&(exp.getExpression().equalp(CodeSymbols.VbGotoKey)))))
{return KStream.theEmptyStream;}
return (Flowable)cframe;}
public Flowable MatchThirdMarker(Sexp exp,Frame cframe,Environment env,Globals globals){if(!(exp.equalp(CodeSymbols.ResumeNextKey)||(exp.typedExpressionp()&&(exp.getExpression().equalp(CodeSymbols.ResumeNextKey)))))
{return KStream.theEmptyStream;}
return (Flowable)cframe;}
public Flowable MatchFourthMarker(Sexp exp,Frame cframe,Environment env,Globals globals){if(!(exp.equalp(CodeSymbols.ResumeKey)||(exp.typedExpressionp()&&(exp.getExpression().equalp(CodeSymbols.ResumeKey)))))
{return KStream.theEmptyStream;}
return (Flowable)cframe;}
public Flowable MatchFifthMarker(Sexp exp,Frame cframe,Environment env,Globals globals){if(!(exp.equalp(CodeSymbols.VbOnErrorResumeNextKey)||(exp.typedExpressionp()&&(exp.getExpression().equalp(CodeSymbols.VbOnErrorResumeNextKey)))))
{return KStream.theEmptyStream;}
return (Flowable)cframe;}
/// <summary>
/// Labels 3, 2 and 1 each test one marker and interleave a promise for the next lower label, so the
/// tests run fifth, fourth, third, second, first. Labels 5 and 4 take the frame from arg, while the
/// promises carry it in state[1].
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{Flowable x=null;
switch(label)
{
case 5:{x=StartSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);}
break;
case 4:{x=MatchEachElement((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);}
break;
case 3:{return MatchFourthMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));}
case 2:{return MatchThirdMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));}
case 1:{return MatchSecondMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));}
case 0:{x=MatchFirstMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);}
break;
}return x;
}

/// <summary>
/// Registers this instance in the environment under its rule symbol, so looking up that symbol
/// finds this matcher.
/// </summary>
public Alternation(Environment e,Globals g)
{env = e;globals = g;type = CodeSymbols.TryConflictiveStatementNoOnErrorRule;env.defineVariable(CodeSymbols.TryConflictiveStatementNoOnErrorRule,this);}
/// <summary>
/// Matching starts from the empty PairFrame.nil.
/// </summary>
public override Flowable smatch(Sexp exp,Environment env,Globals globals)
{Flowable q=null;Frame cframe=PairFrame.nil;q=EvaluateExpression(exp,cframe,env,globals);
return q;}

}
#endregion
}
