/*
 * Runs a family of pattern-matching closures over Kablok s-expressions, where the integer
 * closureid set at construction decides which argument pattern apply tests and which body runs on
 * success. Each matcher returns KStream.theEmptyStream on failure and otherwise a frame, or a
 * stream of frames, of bindings. apply either evaluates the body once against the first frame
 * adjoined to the closure's environment or, when exp is VbSymbolAtoms.CallXOperator, flatmaps the
 * body over every frame. Where a step yields several frames, the remaining work is wrapped in a
 * GenericInternalFunction or GenericPromise carrying a label and a state array, and call resumes
 * it by that label. Labels 9, 8 and 0 write the adjoined environment into the static
 * InternalFunction.addjoinresult before using it.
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


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
[System.Serializable]
public class MatchClosure3:ClosureAtom
{
/// <summary>
/// Chooses the pattern and body used by apply (3, 2, 1 or 0) and is handed on by getcopy, so copies
/// behave the same.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; only the id and the environment given to the base constructor are kept.
/// </summary>
public MatchClosure3(System.Int32 cid,Environment env,Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// exp sets the failure and multi-result behaviour: CallXOperator asks for a stream of all results,
/// while any other exp is returned as is on a failed match if it is a SymbolAtom, and raised as
/// OutOfTheLanguageException otherwise.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable result=null;
Flowable tmpexpr=null;
switch(closureid)
{
// Closure 3 accepts any argument list, binding RestSymbol to all of it, and yields Compound.nil.
case 3:
tmpexpr=BeginMatch(args,env,globals);
if(tmpexpr!=(Flowable)KStream.theEmptyStream)
{
if(exp!=(Flowable)VbSymbolAtoms.CallXOperator)
{
// Only the first frame is used on this path; any further frames from the match are not evaluated.
result=MatchEmpty(env.adjoin((Frame)tmpexpr.getHead()),globals);
}
else
{
result=((Flowable)(tmpexpr)).flatmap(new GenericInternalFunction(this,9,new object[]{globals}));
}
}
break;
// Closure 2 needs exactly one argument, a DimArrayMarker form whose parts pass the staged match;
// the body is EvaluateCondition.
case 2:
tmpexpr=MatchSingleElement(args,env,globals);
if(tmpexpr!=(Flowable)KStream.theEmptyStream)
{
if(exp!=(Flowable)VbSymbolAtoms.CallXOperator)
{
result=EvaluateCondition(env.adjoin((Frame)tmpexpr.getHead()),globals);
}
else
{
result=((Flowable)(tmpexpr)).flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
}
}
break;
// Closure 1 matches like closure 3, binding RestSymbol to the whole argument list, and its body
// MatchNil yields Compound.nil.
case 1:
tmpexpr=StartMatch(args,env,globals);
if(tmpexpr!=(Flowable)KStream.theEmptyStream)
{
if(exp!=(Flowable)VbSymbolAtoms.CallXOperator)
{
result=MatchNil(env.adjoin((Frame)tmpexpr.getHead()),globals);
}
else
{
result=((Flowable)(tmpexpr)).flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
}
}
break;
// Closure 0 succeeds only for an empty argument list and then returns
// VisualBasicTokens.BlankPlaceholderAtom; any argument makes it fail.
case 0:
if(args==Compound.nil)
{
tmpexpr=PairFrame.nil;
result=ReturnConstant(env.adjoin((Frame)tmpexpr.getHead()),globals);
}
else
{
tmpexpr=KStream.theEmptyStream;
}
break;
}//Closure Switch
// A failed match leaves result unset, so this block supplies the failure value for every case.
if(tmpexpr==(Flowable)KStream.theEmptyStream)
{
if(exp==(Flowable)VbSymbolAtoms.CallXOperator)
{
result=KStream.theEmptyStream;
}
else
{
if(exp is SymbolAtom)
{
result=exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}//End of function apply 

/// <summary>
/// The copy keeps closureid but takes the new environment; the constructor does not use globals, so
/// null is passed.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new MatchClosure3(closureid,env,null);
}
public Flowable BeginMatch(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return BindWholeSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// The new frame is itself the one-frame result; this step cannot fail, so even an empty list
/// matches with an empty segment.
/// </summary>
public Flowable BindWholeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe=cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,new SegmentAtom(exp,(Compound)Compound.nil)));
}
public Flowable MatchEmpty(Environment env,Globals globals)
{
return Compound.nil;
}
/// <summary>
/// Succeeds only for a one-element list: for (a) the element a is checked, while () and (a b) give
/// the empty stream.
/// </summary>
public Flowable MatchSingleElement(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
return MatchFunctorExpression(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// wfeFunctorCheckExpression gives null unless exp is a form headed by DimArrayMarker; otherwise
/// the form's cdr, its arguments, enter the staged match.
/// </summary>
public Flowable MatchFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.DimArrayMarker))!=null)
{
return MatchSequence(((Compound)(exp)).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// First of the stages MatchSequence, MatchRest, MatchTail, MatchSegment and MatchCompoundRest;
/// each takes the leading run of its own kind of element and passes what is left on.
/// </summary>
public Flowable MatchSequence(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchSequenceLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// iseg keeps the start of the run for resumed calls. For (R1 R2 N), with R1 and R2 RenamesToMarker
/// forms and N not, the loop consumes R1 and R2 and hands (N) to MatchRest.
/// </summary>
public Flowable MatchSequenceLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable matchresult=null;
Frame lcframe=cframe;
while((exp!=Compound.nil))
{
if((matchresult=MatchElementDispatch(exp.car,lcframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
// A single frame is threaded straight into the next iteration; several frames make the rest of the
// loop resume through call label 7 once per frame.
if(matchresult.isSingletonStream())
{
lcframe=(Frame)(matchresult.getHead());
}
else
{
return ((Flowable)(matchresult)).flatmap(new GenericInternalFunction(this,7,new object[]{exp,iseg,env,globals}));
}
}
else
{
// The first element that does not fit ends this stage without failing the match; the remaining
// list goes to the next stage.
return MatchRest(exp,cframe,env,globals);
}
}
return MatchRest(exp,cframe,env,globals);
}
public Flowable MatchElementDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchPatternDispatch(exp,cframe,env,globals);
}
public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchRestLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Second stage: consumes argument-free NewVarMarker forms, resuming through label 6 when a step
/// yields several frames.
/// </summary>
public Flowable MatchRestLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable matchresult=null;
Frame lcframe=cframe;
while((exp!=Compound.nil))
{
if((matchresult=MatchTailDispatch(exp.car,lcframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
if(matchresult.isSingletonStream())
{
lcframe=(Frame)(matchresult.getHead());
}
else
{
return ((Flowable)(matchresult)).flatmap(new GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
}
}
else
{
return MatchTail(exp,cframe,env,globals);
}
}
return MatchTail(exp,cframe,env,globals);
}
public Flowable MatchTailDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchLiteralDispatch(exp,cframe,env,globals);
}
public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchTailLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Third stage: consumes one-argument RedimMarker forms that agree on FSymbol, resuming through
/// label 5 for multiple frames.
/// </summary>
public Flowable MatchTailLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable matchresult=null;
Frame lcframe=cframe;
while((exp!=Compound.nil))
{
if((matchresult=MatchSegmentDispatch(exp.car,lcframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
if(matchresult.isSingletonStream())
{
lcframe=(Frame)(matchresult.getHead());
}
else
{
return ((Flowable)(matchresult)).flatmap(new GenericInternalFunction(this,5,new object[]{exp,iseg,env,globals}));
}
}
else
{
return MatchSegment(exp,cframe,env,globals);
}
}
return MatchSegment(exp,cframe,env,globals);
}
public Flowable MatchSegmentDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchVariableDispatch(exp,cframe,env,globals);
}
public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchSegmentLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// v records the run of type elements: it is bound to TypeSymbol before the loop, starting empty
/// with start and end both at exp, and its end is moved past each element that passes
/// CheckMatchType. For (T1 T2 x) with T1 and T2 accepted, v ends at (x).
/// </summary>
public Flowable MatchSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Flowable matchresult=null;
Frame lcframe=cframe;
SegmentAtom v=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol,v));
while((exp!=Compound.nil))
{
if((matchresult=CheckMatchType(exp.car,lcframe,env,globals))!=KStream.theEmptyStream)
{
exp=exp.cdr;
if(matchresult.isSingletonStream())
{
lcframe=(Frame)(matchresult.getHead());
}
else
{
return ((Flowable)(matchresult)).flatmap(new GenericInternalFunction(this,4,new object[]{exp,iseg,env,globals}));
}
}
else
{
return MatchCompoundRest(exp,cframe,env,globals);
}
v.setEnd(exp);
}
return MatchCompoundRest(exp,cframe,env,globals);
}
/// <summary>
/// Returns the frame unchanged when AMHelper.isType accepts exp as VbSymbolAtoms.VbType, so this
/// stage adds no per-element bindings.
/// </summary>
public Flowable CheckMatchType(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(!AMHelper.isType(VbSymbolAtoms.VbType,exp,env,globals))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Last stage: at least one element must remain, else the whole match fails. The first is bound to
/// VarName and filtered by ApplyMatchResult; each surviving frame continues at label 3, where Idx
/// is bound to the elements after it.
/// </summary>
public Flowable MatchCompoundRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp!=Compound.nil)
{
Flowable result=ApplyMatchResult(BindFirstElement(exp.car,cframe,env,globals),env,globals);
return result.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
public Flowable MatchCompoundStart(Compound exp,Frame cframe,Environment env,Globals globals)
{
return BindCompoundSegment(exp,exp,cframe,env,globals);
}
public Flowable BindCompoundSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Idx,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// The frame is adjoined to env and ExtendWithResult is evaluated; an empty or FALSE result drops
/// the frame, any other single result keeps it, and a multi-valued result goes through label 2,
/// which keeps one copy of the frame per non-FALSE value.
/// </summary>
public Flowable ApplyMatchResult(Flowable matchresult,Environment env,Globals globals)
{
if(matchresult!=KStream.theEmptyStream)
{
Flowable restmatchresult;
Flowable tmpstreamvar0;
restmatchresult=ExtendWithResult(env.adjoin((Frame)matchresult),globals);
if(restmatchresult!=KStream.theEmptyStream)
{
if(restmatchresult.isSingletonStream())
{
if(restmatchresult!=Globals.FALSE)
{
tmpstreamvar0=matchresult;
}
else
{
tmpstreamvar0=KStream.theEmptyStream;
}
}
else
{
tmpstreamvar0=((Flowable)(restmatchresult)).flatmap(new GenericInternalFunction(this,2,new object[]{matchresult}));
}
}
else
{
tmpstreamvar0=KStream.theEmptyStream;
}
return tmpstreamvar0;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Calls the function bound to IsString with a one-element argument list holding VarName's value.
/// </summary>
public Flowable ExtendWithResult(Environment env,Globals globals)
{
return env.lookupVariable(VbSymbolAtoms.IsString).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons((Flowable)Compound.nil),null,globals);
}
public Flowable BindFirstElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.VarName,exp));
return cframe;
}
public Flowable MatchVariableDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.RedimMarker))!=null)
{
return MatchVariableBinding(((Compound)(exp)).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly one argument. The first such form binds it to FSymbol; later ones in the same
/// frame must be equalp to it, so (RedimMarker x) (RedimMarker x) passes, but a following
/// (RedimMarker y) fails and ends the stage.
/// </summary>
public Flowable MatchVariableBinding(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
if(cframe.getValue(VbSymbolAtoms.FSymbol)!=null)
{
if(!cframe.getBinding(VbSymbolAtoms.FSymbol).firstValue().equalp(exp.car))
{
return KStream.theEmptyStream;
}
exp=exp.cdr;
}
else
{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.FSymbol,exp.car));
exp=exp.cdr;
}
}
else
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchLiteralDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.NewVarMarker))!=null)
{
return MatchEndOfInput(((Compound)(exp)).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only a form with no arguments; any argument makes the element fail the literal stage.
/// </summary>
public Flowable MatchEndOfInput(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchPatternDispatch(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.RenamesToMarker))!=null)
{
return MatchSegmentOrCapture(((Compound)(exp)).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first RenamesToMarker form captures its argument list in SSymbol; later ones in the same
/// frame must repeat that list exactly.
/// </summary>
public Flowable MatchSegmentOrCapture(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(cframe.getValue(VbSymbolAtoms.SSymbol)!=null)
{
return MatchCapturedSegment(exp,cframe,env,globals);
}
else
{
return MatchSegmentCapture(exp,exp,cframe,env,globals);
}
}
/// <summary>
/// MatchAtEnd succeeds only once exp is nil, so the loop walks to the end while extending segment;
/// for arguments (a b) the capture runs from (a b) to nil. A success is interleaved with a label 1
/// promise that resumes one element further from restcframe, which lacks the SSymbol binding.
/// </summary>
public Flowable MatchSegmentCapture(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame restcframe=cframe;
Flowable matchresult=null;
SegmentAtom segment=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.SSymbol,segment));
while((exp!=Compound.nil))
{
if((matchresult=MatchAtEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
return ((Flowable)(matchresult)).interleave((Forzable)new GenericPromise(this,1,new object[]{exp,iseg,restcframe,env,globals}));
}
else
{
exp=exp.cdr;
segment.setEnd(exp);
}
}
return MatchAtEnd(exp,cframe,env,globals);
}
/// <summary>
/// Compares exp with the captured segment element by element through equalp, failing on the first
/// difference or if exp runs out; MatchEndOfCapture then rejects leftover elements, so the lengths
/// must agree.
/// </summary>
public Flowable MatchCapturedSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{
Compound start=null;
Compound end=null;
Sexp val=cframe.getBinding(VbSymbolAtoms.SSymbol).firstValue();
SegmentAtom segment;
if((val is SegmentAtom))
{
segment=(SegmentAtom)val;
end=segment.getEnd();
start=segment.getStart();
}
else
{
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
while((start!=end))
{
if(exp!=Compound.nil)
{
if(!exp.car.equalp(start.car))
{
return KStream.theEmptyStream;
}
}
else
{
return KStream.theEmptyStream;
}
start=start.cdr;
exp=exp.cdr;
}
return MatchEndOfCapture(exp,cframe,env,globals);
}
public Flowable MatchEndOfCapture(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchAtEnd(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Compound.nil)
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Body of closure 2: GetIdInfo is applied to VarName and FALSE, then IsNull to that. A head of
/// FALSE gives Globals.TRUE; otherwise NotifyVariable, run through MUtils.the_sexecuting with the
/// SymbolTable value, is applied to IdMarker of VarName and the value from ResolveBinding.
/// </summary>
public Flowable EvaluateCondition(Environment env,Globals globals)
{
return env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.GetIdInfo).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons(((Sexp)(Globals.FALSE)).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).getHead()==Globals.FALSE?Globals.TRUE:MUtils.the_sexecuting(VbSymbolAtoms.NotifyVariable,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.VarName).crossCons((Flowable)Compound.nil),null,globals).crossCons(ResolveBinding(env,globals).crossCons((Flowable)Compound.nil)),null,globals);
}
/// <summary>
/// Turns the TypeSymbol run into a value: an empty run calls the VariantMarker function with no
/// arguments, a one-element run such as (T1) yields T1 through a TSymbol binding, and two or more
/// elements raise OutOfTheLanguageException with MatchCaseAtom.
/// </summary>
public Flowable ResolveBinding(Environment env,Globals globals)
{
Sexp expr=env.lookupVariable(VbSymbolAtoms.TypeSymbol).getHead();
Flowable matchresult=null;
if((matchresult=CheckEmptySegment(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)matchresult.getHead());
return env.lookupVariable(VbSymbolAtoms.VariantMarker).apply((Compound)Compound.nil,null,globals);
}
else
{
if((matchresult=MatchOptionalSegment(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)matchresult.getHead());
return env.lookupVariable(VbSymbolAtoms.TSymbol);
}
else
{
throw new OutOfTheLanguageException((Flowable)VisualBasicTokens.MatchCaseAtom);
}
}
}
/// <summary>
/// Fails unless expr is a SegmentAtom whose contents BindSingleAtom accepts as a single element.
/// </summary>
public Flowable MatchOptionalSegment(Sexp expr,Frame cframe,Environment env,Globals globals)
{
Flowable resstream;
if(((expr is SegmentAtom)))
{
resstream=BindSingleAtom(((SegmentAtom)(expr)).segmentValue(),cframe,env,globals);
if(resstream==KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
cframe=(Frame)resstream;
}
else
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable BindSingleAtom(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.TSymbol,exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable CheckEmptySegment(Sexp expr,Frame cframe,Environment env,Globals globals)
{
if(!((expr is SegmentAtom)&&((SegmentAtom)(expr)).isEmpty()))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable StartMatch(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return StartSegmentBinding(exp,exp,cframe,env,globals);
}
public Flowable StartSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe=cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,new SegmentAtom(exp,(Compound)Compound.nil)));
}
public Flowable MatchNil(Environment env,Globals globals)
{
return Compound.nil;
}
public Flowable ReturnConstant(Environment env,Globals globals)
{
return VisualBasicTokens.BlankPlaceholderAtom;
}
/// <summary>
/// arg is the item a stream delivered. Labels 9, 8 and 0 take a frame from its head and run the
/// bodies of closures 3, 2 and 1 in this closure's env; labels 7 to 4 resume the stage loops with
/// arg as the frame and state holding the remaining list, run start, environment and globals.
/// </summary>
public override Flowable call(System.Int32 label,System.Object[] state,Sexp arg)
{
Flowable result=null;
switch(label)
{
case 9:InternalFunction.addjoinresult=env.adjoin((Frame)((Sexp)(arg)).getHead());
result=MatchEmpty(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 8:InternalFunction.addjoinresult=env.adjoin((Frame)((Sexp)(arg)).getHead());
result=EvaluateCondition(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 7:result=MatchSequenceLoop((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
break;
case 6:result=MatchRestLoop((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
break;
case 5:result=MatchTailLoop((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
break;
case 4:result=MatchSegmentLoop((Compound)(state[0]),(Compound)(state[1]),(Frame)(arg),(Environment)(state[2]),(Globals)(state[3]));
break;
case 3:result=MatchCompoundStart((Compound)(state[0]),(Frame)(arg),(Environment)(state[1]),(Globals)(state[2]));
break;
// Filter used by ApplyMatchResult: the saved frame in state[0] is kept for any value other than
// Globals.FALSE.
case 2:
if(arg!=Globals.FALSE)
{
result=(Flowable)(state[0]);
}
else
{
return KStream.theEmptyStream;
}
break;
// Resumes segment capture one element further, from the frame saved before SSymbol was bound.
case 1:result=MatchSegmentCapture(((Compound)(state[0])).cdr,(Compound)(state[1]),(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
case 0:InternalFunction.addjoinresult=env.adjoin((Frame)((Sexp)(arg)).getHead());
result=MatchNil(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}//Closure Switch 
 return result;
}//Function Call 
}
}
