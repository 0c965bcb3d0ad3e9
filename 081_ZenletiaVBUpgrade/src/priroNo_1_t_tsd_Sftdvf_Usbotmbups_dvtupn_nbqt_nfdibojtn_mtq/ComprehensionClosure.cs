/*
 * Matches an argument list against one of four patterns, chosen by closureid, and on a match runs
 * a body in the closure's environment extended with the bindings it made. A match step returns
 * theEmptyStream for failure, or a frame that stands for one successful result. When a step yields
 * several frames, the rest of the match continues through flatmap with a GenericInternalFunction
 * that calls back into call with a label and a saved state array. Bodies look up functions by
 * symbol and apply them. The static InternalFunction.addjoinresult is written and then read
 * straight away inside call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
      [System.Serializable]
      public  class ComprehensionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
      {
/// <summary>
/// Matches an argument list of exactly one element and binds X to that element, cast to Flowable,
/// in a fresh frame; any other list gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// True only for a non-nil list whose cdr is nil: (s) passes, while () and (s t) fail.
if(((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false)
{
frame1 = frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame1;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body of closure 3: once the one-element pattern matches, the result is always the empty list,
/// whatever X is bound to.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
/// <summary>
/// Matches a one-element list and hands its element on for string matching, starting from an empty
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))==false)
{
// Any element other than a StringAtom fails inside EvaluateStringAtom, so the whole match fails.
return EvaluateStringAtom(exp.car,frame1,env,globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
// The string is turned into a list of characters, so the later pattern steps work on characters,
// not on the string atom.
return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds TextModifiers to the whole character list, as a segment running from exp to the end (nil);
/// iseg is not read. Assigning to cframe changes only the local copy; the new frame is what gets
/// returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TextModifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Body of closure 2: the TextModifiers segment is turned into a list with crossAppend, passed to
// StringToModifiersRescueRec, and that result is wrapped by crossCons into a one-element argument
// list for SegmentFlatten.
return env.lookupVariable(CustomMappingSymbols.SegmentFlatten).apply(env.lookupVariable(CustomMappingSymbols.StringToModifiersRescueRec).apply(env.lookupVariable(CustomMappingSymbols.TextModifiers).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
/// <summary>
/// Closure 1 matches args directly, element by element, beginning with an empty frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFromNewFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return ExpandEachStep(exp,exp,frame1,env,globals);
}
/// <summary>
/// Skips leading elements that equal SpaceAtom, then hands the first other element to ExpandRest.
/// For (sp sp a b) two elements are skipped and ExpandRest starts at (a b).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEachStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
// cframe2 follows the frame produced by the last successful step; the original cframe is what
// ExpandRest gets.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
while((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if((result=MatchKeyword(exp.car,cframe2,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
exp=exp.cdr;
if(result.isSingletonStream()==true)
{
// A singleton result carries exactly one frame, so the loop simply continues with it.
cframe2=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}
else
{
// Several frames: each one resumes this loop through call label 3, with the remaining list and
// iseg saved in the state array.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
}
}
else
{
// The first element that is not a space starts the word.
return ExpandRest(exp,cframe,env,globals);
}
}
// Reached when the list is empty or all spaces; ExpandRest then gets nil and fails, so a blank
// input does not match.
return ExpandRest(exp,cframe,env,globals);
}
/// <summary>
/// Succeeds, returning the frame unchanged, only when exp equals SpaceAtom by equalp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.equalp(SyntaxAtoms.SpaceAtom)==false)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
return cframe;
}
/// <summary>
/// Requires a non-space head, then continues through call label 2 with state {rest, start}. For
/// each frame this runs ExpandSegmentSteps on the tail, with the segment start at the head.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return CheckHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,exp,env,globals}));
}
else
{
// An empty remainder means no word was found, so the match fails.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Word to the run of non-space elements that starts at iseg, then binds Rest to what follows
/// it. exp is the first element not yet taken into the word.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentSteps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
// The segment runs from iseg up to exp, exclusive, and is mutated below; the frame holds this same
// object, so later setEnd calls widen the bound Word.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
// Word is bound in cframe, which feeds BindRemainder, while the loop advances cframe2, so Rest is
// added alongside Word.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Word,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segatom));
while((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// Continues while the head is not a space; the first space ends the word.
if((result=CheckSegmentHead(exp.car,cframe2,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
exp=exp.cdr;
if(result.isSingletonStream()==true)
{
cframe2=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
}
else
{
// Resumes through call label 1 with the same iseg, and the new SegmentAtom built there covers the
// elements consumed so far.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp,iseg,env,globals}));
}
}
else
{
// Rest starts at the space that stopped the word, so it keeps that space: for (a b sp c), Word is
// (a b) and Rest is (sp c).
return BindRemainder(exp,cframe,env,globals);
}
// Widens Word to include the element just consumed; for (a b sp c), it ends before b, then before
// sp.
segatom.setEnd(exp);
}
// The word ran to the end of the list, so Rest is bound to an empty segment.
return BindRemainder(exp,cframe,env,globals);
}
/// <summary>
/// Inverts TestEqualsKeyword: a space fails here and any other element passes, keeping the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(TestEqualsKeyword(exp,cframe,env,globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
return cframe;
}
/// <summary>
/// Inverts TestEqualsLiteral: a space fails here and any other element passes, keeping the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(TestEqualsLiteral(exp,cframe,env,globals)!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
return cframe;
}
/// <summary>
/// Binds Rest to the segment from exp to the end of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindRemainderSegment(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Returns the frame extended with Rest; the assignment to cframe is only local.
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Same test as MatchKeyword: success only when exp equals SpaceAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEqualsKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.equalp(SyntaxAtoms.SpaceAtom)==false)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
return cframe;
}
/// <summary>
/// Same test again; CheckHead inverts it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEqualsLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.equalp(SyntaxAtoms.SpaceAtom)==false)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNested(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Body of closure 1: Word is made a list and passed to StringSymbol, then that result to
// StringToModifierRescue. Rest goes to StringToModifiersRescueRec. The first result is consed onto
// the second, and that list is passed to Segment.
return env.lookupVariable(CustomMappingSymbols.Segment).apply(env.lookupVariable(CustomMappingSymbols.StringToModifierRescue).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.Word).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(CustomMappingSymbols.StringToModifiersRescueRec).apply(env.lookupVariable(CustomMappingSymbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
/// <summary>
/// Closure 0 binds the whole argument list as one segment, starting from an empty frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return BindTopSegment(exp,exp,frame1,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Binds Spaces to all of exp; ExpandEmpty does not read it.
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Spaces,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Body of closure 0: Segment applied to the empty list.
return env.lookupVariable(CustomMappingSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
/// <summary>
/// Resumes a pattern match or body after flatmap: label says which step continues, state holds its
/// saved arguments, and arg is the frame or stream that step receives.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch(label)
{
// Labels 5, 4 and 0 run a body for one matched frame: the frame is the head of arg, adjoined to
// the closure's env, and state holds only globals.
case 5:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=ExpandCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 4:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=ExpandNested(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Labels 3, 2 and 1 continue matching, with arg as the current frame and state holding {remaining
// list, segment start, env, globals}.
case 3:result=ExpandEachStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Label 2 comes from ExpandRest, with state[1] at the word's first element; label 1 comes from
// inside the loop with the same start.
case 2:result=ExpandSegmentSteps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 1:result=ExpandSegmentSteps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 0:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=ExpandEmpty(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
return result;
}
/// <summary>
/// Selects the pattern and body that apply runs: 0, 1, 2 or 3.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; env goes to the base constructor, and apply and call use the inherited
/// env.
/// </summary>
public ComprehensionClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// Runs the pattern picked by closureid on args, then the body in env adjoined with the matched
/// frame. exp decides the mode: with CallXOperator, each of several frames runs the body through
/// flatmap; otherwise only the first frame, taken by getHead, is used.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable val=null;
switch(closureid)
{
// Closure 3 has no CallXOperator branch; a match always yields the empty list.
case 3:val=BuildSingleFrame(args,env,globals);
if(val!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result=NilResult((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead())),globals);
}
break;
case 2:val=EvaluateFirstItem(args,env,globals);
if(val!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Without CallXOperator, the body runs once on the first frame.
if((exp==CustomMappingSymbols.CallXOperator)==false)
{
result=ExpandCrossProduct((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead())),globals);
}
else
{
// Label 5 runs ExpandCrossProduct once for each matched frame.
result=val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
}
}
break;
// Closure 1 splits args into leading spaces, a word and a rest.
case 1:val=ExpandFromNewFrame(args,env,globals);
if(val!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if((exp==CustomMappingSymbols.CallXOperator)==false)
{
result=ExpandNested((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead())),globals);
}
else
{
// Label 4 runs ExpandNested once for each matched frame.
result=val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{globals}));
}
}
break;
// Closure 0 matches any args, since BindTopSegment only adds a binding.
case 0:val=ExpandTop(args,env,globals);
if(val!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if((exp==CustomMappingSymbols.CallXOperator)==false)
{
result=ExpandEmpty((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead())),globals);
}
else
{
// Label 0 runs ExpandEmpty once for each matched frame.
result=val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
}
}
break;
}
// The match failed: outside CallXOperator mode the result is theEmptyStream.
if(val==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if((exp==CustomMappingSymbols.CallXOperator)==false)
{
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)==true)
{
// In CallXOperator mode, a symbol exp is returned unchanged.
result=exp;
}
else
{
// Any other exp in that mode throws, carrying exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// The copy keeps closureid but takes the new env; passing null for globals is harmless because the
/// constructor does not store it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new ComprehensionClosure(closureid,env,null);
}
}
}
