/*
 * Five closure bodies, chosen by closureid in apply, each bind the argument list into a new frame
 * and run with the captured environment extended by that frame. Arguments that do not fit yield
 * theEmptyStream, the call expression or an OutOfTheLanguageException. Id 4 matches one
 * declaration against three marker-functor shapes and passes the pieces to VbInterfacePropMarker
 * and AddInterfaceInfo, and id 3 filters with DimsNotPrivConst before handing an id 4 closure to
 * IterSegment. Id 2 applies Segment to a list with one element left out, the element IsEqual pairs
 * with the first argument through the_sexecuting of NameKeyword. Id 1 returns its second argument
 * and id 0 may rewrite a GetHash entry. Matchers return a frame or theEmptyStream, and steps with
 * several solutions resume through numbered continuations dispatched by call.
 */
using atom1=Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using closure1=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using compound1=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using environment1=Zenletia.Kablok.Runtime.evaluator.environments;
using evaluator1=Zenletia.Kablok.Runtime.evaluator;
using exceptions1=Zenletia.Kablok.Runtime.exceptions;
using forzable1=Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using generic1=Zenletia.Kablok.Runtime.utils.GenericPromise;
using internal1=Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using internalf1=Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using matcher1=Zenletia.Kablok.Runtime.matcher;
using parser1=Zenletia.Kablok.Runtime.parser.sexpressions;
using streams1=Zenletia.Kablok.Runtime.evaluator.streams;
using system1=System;
using utils1=Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq{

/// <summary>
/// Each instance holds only closureid plus the environment given to the base ClosureAtom
/// constructor. apply and continuation 13 read that environment through the inherited env field, so
/// two instances with the same id differ only in the environment they captured.
/// </summary>
[system1::Serializable] public class MatchClosure:closure1
{
#region BindTwoArguments
/// <summary>
/// Argument binder for closure id 3. It accepts exactly two arguments and binds them in a frame
/// built from PairFrame.nil. Any other count returns theEmptyStream, which apply treats as a failed
/// binding.
/// </summary>
public streams1::Flowable
BindTwoArguments(compound1::Compound exp, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame frame=environment1::PairFrame.nil;
if(exp.Length()==2)
{
// Binding follows argument order: for arguments (m d), Mods gets m and Decls gets d.
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.Mods,(streams1::Flowable)exp.car));
exp=exp.cdr;
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.Decls,(streams1::Flowable)exp.car));
exp=exp.cdr;
return frame;
}
else
{
// Failure is signalled by the empty stream rather than an exception. This lets apply choose
// between returning the call expression, returning an empty result or throwing.
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region ApplyIfNotFalse
/// <summary>
/// Body of closure id 3. DimsNotPrivConst is applied to a one-element list holding Mods, and only
/// the head of its result is tested.
/// </summary>
public streams1::Flowable
ApplyIfNotFalse(environment1::Environment env, evaluator1::Globals globals)
{
// The test is by reference against Globals.FALSE, so only that exact object counts as false; any
// other head value lets the declarations be processed.
if((object)env.lookupVariable(MigrationSymbols.DimsNotPrivConst).apply
(env.lookupVariable(MigrationSymbols.Mods).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals).getHead()==(object)evaluator1::Globals.FALSE)
{
// The empty list is returned as an ordinary value, not as theEmptyStream, so the caller sees a
// successful call with no items.
return compound1::Compound.nil;
}
else
{
// A new closure with id 4 is built over the current environment, which already has Mods and Decls
// bound. IterSegment receives that closure followed by Decls as its two arguments.
return env.lookupVariable(MigrationSymbols.IterSegment).apply
(new MatchClosure(4,env,globals)
.crossCons(env.lookupVariable(MigrationSymbols.Decls).crossCons
((streams1::Flowable)compound1::Compound.nil)),null,globals);
}
}
#endregion
#region BindSingleArgument
/// <summary>
/// Binder for closure id 4. The condition holds only for a list of exactly one element: (d) binds
/// Decl to d, while () and (d e) return theEmptyStream.
/// </summary>
public streams1::Flowable
BindSingleArgument(compound1::Compound exp, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame frame=environment1::PairFrame.nil;
if(!((object)exp==(object)compound1::Compound.nil||(object)exp.cdr!=(object)compound1::Compound.nil))
{
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.Decl,(streams1::Flowable)exp.car));
return frame;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region RunMatchRules
/// <summary>
/// Body of closure id 4; the matching work is delegated unchanged to MatchRuleSequence.
/// </summary>
public streams1::Flowable
RunMatchRules(environment1::Environment env, evaluator1::Globals globals)
{
return MatchRuleSequence(env,globals);
}
#endregion
#region MatchRuleSequence
/// <summary>
/// Tries the three declaration shapes in a fixed order: head (DimMarker), then suffix
/// (DimNewMarker), then array (DimArrayMarker). It commits to the first shape that yields any
/// frame. Only the head of that frame stream is adjoined, so when a shape can match in several ways
/// only its first solution is used, and later shapes are not tried.
/// </summary>
public streams1::Flowable
MatchRuleSequence(environment1::Environment env, evaluator1::Globals globals)
{
// getHead takes the declaration bound to Decl by BindSingleArgument out of the looked-up stream.
parser1::Sexp decl=env.lookupVariable(MigrationSymbols.Decl).getHead();
streams1::Flowable result=null;
// Every shape starts from this same empty frame, so bindings made during a failed attempt cannot
// reach the next attempt.
environment1::Frame emptyFrame=environment1::PairFrame.nil;
if((object)(result=TryMatchHead(decl,emptyFrame,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
env=env.adjoin((environment1::Frame)(object)result.getHead());
return BuildRuleResult(env,globals);
}
// The suffix shape binds TypeKeyword and VarName itself. Unlike the head and array branches, it
// therefore needs no defineVariable step before the result is built.
if((object)(result=TryMatchSuffix(decl,emptyFrame,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
env=env.adjoin((environment1::Frame)(object)result.getHead());
// VbInterfacePropMarker receives an argument list built with crossAppend from Renames and the list
// of AllSetter(), Segment(), VarName and TypeKeyword; AllSetter and Segment are called with no
// arguments. Its result is then wrapped in a one-element list for AddInterfaceInfo.
return env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply
(env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply
(env.lookupVariable(MigrationSymbols.Renames).crossAppend
(env.lookupVariable(MigrationSymbols.AllSetter).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.Segment).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.VarName).crossCons
(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons
((streams1::Flowable)compound1::Compound.nil))))),null,globals).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals);
}
if((object)(result=TryMatchFunctor(decl,emptyFrame,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
env=env.adjoin((environment1::Frame)(object)result.getHead());
return BuildArrayRuleResult(env,globals);
}
// No shape matched, so the empty list is returned as the closure's value.
result=environment1::PairFrame.nil;
return compound1::Compound.nil;
}
#endregion
#region BuildArrayRuleResult
/// <summary>
/// Finishes the array shape. TypeKeyword is not bound by that matcher, so it is defined here. When
/// EmptySegment applied to IsType returns FALSE, the value is SegmentFirst of IsType; otherwise it
/// is ApplyDeftypes of ArrayName. forceAllSolutions is called on the definition's result before the
/// final call reads TypeKeyword.
/// </summary>
public streams1::Flowable
BuildArrayRuleResult(environment1::Environment env, evaluator1::Globals globals)
{
((parser1::Sexp)env.defineVariable
(MigrationSymbols.TypeKeyword,
(object)env.lookupVariable(MigrationSymbols.EmptySegment).apply
(env.lookupVariable(MigrationSymbols.IsType).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals).getHead()==(object)evaluator1::Globals.FALSE
?env.lookupVariable(MigrationSymbols.SegmentFirst).apply
(env.lookupVariable(MigrationSymbols.IsType).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals)
:env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply
(env.lookupVariable(MigrationSymbols.ArrayName).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals)
)).forceAllSolutions();
// Builds the same VbInterfacePropMarker and AddInterfaceInfo call as the suffix branch of
// MatchRuleSequence. ArrayName stands where VarName stands there.
return env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply
(env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply
(env.lookupVariable(MigrationSymbols.Renames).crossAppend
(env.lookupVariable(MigrationSymbols.AllSetter).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.Segment).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.ArrayName).crossCons
(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons
((streams1::Flowable)compound1::Compound.nil))))),null,globals).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals);
}
#endregion
#region TryMatchFunctor
/// <summary>
/// Entry for the array shape. wfeFunctorCheckExpression returns null unless it accepts exp under
/// DimArrayMarker; on acceptance, the cdr of its result is the body matched stage by stage.
/// </summary>
public streams1::Flowable
TryMatchFunctor(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.DimArrayMarker))!=null)
{
return MatchFunctorBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchFunctorBody
/// <summary>
/// exp and iseg are both the body, so the Renames segment starts empty at the first element.
/// </summary>
public streams1::Flowable
MatchFunctorBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSegmentLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSegmentLoop
/// <summary>
/// First array stage. It binds Renames to the longest leading run of body items that TryMatchPrefix
/// accepts, then hands the rest to MatchSegmentTail. The segment atom is bound in cframe before the
/// loop and widened in place after each accepted item, so the tail sees exactly the consumed items.
/// itemFrame carries item bindings such as SMarker from item to item, but the tail continues from
/// cframe, so those bindings do not reach later stages. Example: for (r1 r2 n x) with r1 and r2
/// accepted and n rejected, Renames is (r1 r2) and (n x) passes on.
/// </summary>
public streams1::Flowable
MatchSegmentLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Renames,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
// A rejected item ends the run without failing the match, and the run may be empty.
if((object)(result=MatchFirstItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchSegmentTail(exp,cframe,env,globals);
}
exp=exp.cdr;
// A single frame keeps the loop iterative. Otherwise each alternative frame restarts the loop
// through continuation 24 at the next item, with a fresh segment from iseg. The run is never
// shortened to let a later stage match.
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,24,new object[]{exp,iseg,env,globals}));
}
// The end is moved after advancing, so it always points at the first item not yet consumed.
segment.setEnd(exp);
}
return MatchSegmentTail(exp,cframe,env,globals);
}
#endregion
#region MatchFirstItem
/// <summary>
/// Item pattern for the Renames run of the array shape: a RenamesToMarker functor.
/// </summary>
public streams1::Flowable
MatchFirstItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchPrefix(exp,cframe,env,globals);
}
#endregion
#region MatchSegmentTail
public streams1::Flowable
MatchSegmentTail(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSegmentFrame(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSegmentFrame
/// <summary>
/// Second array stage, the same greedy loop as MatchSegmentLoop. IsNew is bound to the leading run
/// of items that TryMatchSeparator accepts, and continuation 23 resumes the loop for multi-frame
/// results.
/// </summary>
public streams1::Flowable
MatchSegmentFrame(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.IsNew,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
// As in the first stage, a rejected item ends the run, and the remainder goes on with cframe,
// which holds the IsNew segment.
if((object)(result=MatchSecondItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchSegmentRemainder(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,23,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return MatchSegmentRemainder(exp,cframe,env,globals);
}
#endregion
#region MatchSecondItem
/// <summary>
/// Item pattern for the IsNew run: a NewVarMarker functor with no arguments.
/// </summary>
public streams1::Flowable
MatchSecondItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchSeparator(exp,cframe,env,globals);
}
#endregion
#region MatchSegmentRemainder
public streams1::Flowable
MatchSegmentRemainder(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSegmentCursor(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSegmentCursor
/// <summary>
/// Third array stage. IsRedim takes the leading run of items that TryMatchIdentity accepts, and
/// continuation 22 resumes the loop for multi-frame results. Because Preserve is bound in itemFrame
/// by the first item, every item in the run must carry the same argument.
/// </summary>
public streams1::Flowable
MatchSegmentCursor(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.IsRedim,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchThirdItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchSegmentEnds(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,22,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return MatchSegmentEnds(exp,cframe,env,globals);
}
#endregion
#region MatchThirdItem
/// <summary>
/// Item pattern for the IsRedim run: a RedimMarker functor with one argument.
/// </summary>
public streams1::Flowable
MatchThirdItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchIdentity(exp,cframe,env,globals);
}
#endregion
#region MatchSegmentEnds
public streams1::Flowable
MatchSegmentEnds(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSegmentSpan(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSegmentSpan
/// <summary>
/// Fourth array stage. IsType is bound to the leading run of items for which AMHelper.isType with
/// VbType holds, and MatchTypeSequence then takes the next item. Continuation 21 resumes the loop
/// for multi-frame results.
/// </summary>
public streams1::Flowable
MatchSegmentSpan(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.IsType,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchTypeCheck(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchTypeSequence(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,21,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return MatchTypeSequence(exp,cframe,env,globals);
}
#endregion
#region MatchTypeCheck
/// <summary>
/// This is an acceptance test only: an accepted item returns the frame unchanged and adds no
/// bindings.
/// </summary>
public streams1::Flowable
MatchTypeCheck(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!matcher1::AMHelper.isType(MigrationSymbols.VbType,exp,env,globals))
{
return streams1::KStream.theEmptyStream;
}
return cframe;
}
#endregion
#region MatchTypeSequence
/// <summary>
/// At least one item must remain after the type run. That item becomes ArrayName, and everything
/// after it goes to BindRemainingSegment. Example: the remainder (a s1 s2) binds ArrayName to a and
/// passes (s1 s2) on, while an empty remainder fails the array shape.
/// </summary>
public streams1::Flowable
MatchTypeSequence(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil))
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.ArrayName,(streams1::Flowable)exp.car));
exp=exp.cdr;
}
else
{
return streams1::KStream.theEmptyStream;
}
return BindRemainingSegment(exp,exp,cframe,env,globals);
}
#endregion
#region BindRemainingSegment
/// <summary>
/// ArraySize is a segment running from exp to the end of the list, so it takes all remaining items,
/// possibly none. This last stage cannot fail.
/// </summary>
public streams1::Flowable
BindRemainingSegment(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.ArraySize,
(streams1::Flowable)new atom1::SegmentAtom(exp,compound1::Compound.nil)));
}
#endregion
#region TryMatchIdentity
/// <summary>
/// Item test for IsRedim: a RedimMarker functor whose arguments go to MatchSingleValue.
/// </summary>
public streams1::Flowable
TryMatchIdentity(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.RedimMarker))!=null)
{
return MatchSingleValue(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchSingleValue
/// <summary>
/// Requires exactly one argument. The first accepted item binds Preserve to it, and each later item
/// in the same run sees that binding through itemFrame and must carry an equalp argument. Example:
/// RedimMarker items with arguments p and p both pass, while p followed by q stops the run at the
/// second item.
/// </summary>
public streams1::Flowable
MatchSingleValue(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil||(object)exp.cdr!=(object)compound1::Compound.nil))
{
// getValue returns null when Preserve is not yet bound in this frame.
if((object)cframe.getValue(MigrationSymbols.Preserve)!=null)
{
if(!cframe.getBinding(MigrationSymbols.Preserve).firstValue().equalp(exp.car))
{
return streams1::KStream.theEmptyStream;
}
exp=exp.cdr;
}
else
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Preserve,(streams1::Flowable)exp.car));
exp=exp.cdr;
}
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchSeparator
/// <summary>
/// Item test for IsNew: a NewVarMarker functor, whose argument list MatchEmptyTail requires to be
/// empty.
/// </summary>
public streams1::Flowable
TryMatchSeparator(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.NewVarMarker))!=null)
{
return MatchEmptyTail(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchEmptyTail
/// <summary>
/// Succeeds, returning the frame unchanged, only for an empty argument list.
/// </summary>
public streams1::Flowable
MatchEmptyTail(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchPrefix
/// <summary>
/// Item test for the Renames run of the array shape: a RenamesToMarker functor whose arguments go
/// to MatchPrefixBody.
/// </summary>
public streams1::Flowable
TryMatchPrefix(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.RenamesToMarker))!=null)
{
return MatchPrefixBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchPrefixBody
/// <summary>
/// The first RenamesToMarker item in a run binds SMarker to its argument list. Later items in the
/// same run find SMarker already bound in itemFrame and must repeat that list exactly.
/// </summary>
public streams1::Flowable
MatchPrefixBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)cframe.getValue(MigrationSymbols.SMarker)!=null)
{
return MatchSegmentBindings(exp,cframe,env,globals);
}
else
{
return MatchSegmentAgain(exp,exp,cframe,env,globals);
}
}
#endregion
#region MatchSegmentAgain
/// <summary>
/// Binds SMarker by trying split points from left to right. MatchEmptyCheck accepts only an empty
/// remainder, so the match comes at the position where nothing is left, and SMarker covers the
/// whole argument list. Example: for (a b), the checks at (a b) and (b) fail, and at the end
/// SMarker is (a b). An empty list binds an empty segment without entering the loop.
/// </summary>
public streams1::Flowable
MatchSegmentAgain(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.SMarker,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchEmptyCheck(exp,cframe,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
// A success inside the loop would be merged by interleave with continuation 20, which restarts one
// item later from startFrame, the frame without SMarker.
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,20,new object[]{exp,iseg,startFrame,env,globals}));
}
exp=exp.cdr;
segment.setEnd(exp);
}
return MatchEmptyCheck(exp,cframe,env,globals);
}
#endregion
#region MatchSegmentBindings
/// <summary>
/// Compares the arguments with the bound SMarker segment item by item using equalp, walking the
/// segment from its start to its end. Running out of arguments or a mismatched item fails, and
/// leftover arguments fail in MatchEmptyEnd. Example: with SMarker (a b), the arguments (a b) pass,
/// (a) and (a c) fail, and (a b c) fails at the end check.
/// </summary>
public streams1::Flowable
MatchSegmentBindings(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
compound1::Compound segmentEnd=null;
compound1::Compound segmentStart=null;
parser1::Sexp bound=cframe.getBinding(MigrationSymbols.SMarker).firstValue();
atom1::SegmentAtom segment;
if((object)bound is atom1::SegmentAtom)
{
segment=(atom1::SegmentAtom)(object)bound;
segmentEnd=segment.getEnd();
segmentStart=segment.getStart();
}
else
{
// A binding that is not a SegmentAtom cannot be walked, so it is reported as a matcher error
// instead of a failed match.
throw new system1::Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
// The ends are compared by reference. For segments built in this class, the end is a tail of the
// start list, so the walk stops exactly there.
while((object)segmentStart!=(object)segmentEnd)
{
if((object)exp==(object)compound1::Compound.nil)
{
return streams1::KStream.theEmptyStream;
}
if(!exp.car.equalp(segmentStart.car))
{
return streams1::KStream.theEmptyStream;
}
segmentStart=segmentStart.cdr;
exp=exp.cdr;
}
return MatchEmptyEnd(exp,cframe,env,globals);
}
#endregion
#region MatchEmptyEnd
/// <summary>
/// Succeeds with the frame unchanged only when no arguments are left after the segment comparison.
/// </summary>
public streams1::Flowable
MatchEmptyEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchEmptyCheck
/// <summary>
/// Accepts only an empty remainder, which is what makes SMarker cover the whole argument list.
/// </summary>
public streams1::Flowable
MatchEmptyCheck(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchSuffix
/// <summary>
/// Entry for the suffix shape: a DimNewMarker functor whose arguments are matched by
/// MatchSuffixBody.
/// </summary>
public streams1::Flowable
TryMatchSuffix(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.DimNewMarker))!=null)
{
return MatchSuffixBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchSuffixBody
public streams1::Flowable
MatchSuffixBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSuffixLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSuffixLoop
/// <summary>
/// Binds Renames to the leading run of items that TryMatchList accepts, then requires
/// BindPairSuffix to take exactly two remaining items. Continuation 19 resumes the loop for
/// multi-frame results. Example: (r1 r2 k v), with r1 and r2 accepted and k rejected, binds Renames
/// to (r1 r2), TypeKeyword to k and VarName to v.
/// </summary>
public streams1::Flowable
MatchSuffixLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Renames,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchSuffixItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return BindPairSuffix(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,19,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return BindPairSuffix(exp,cframe,env,globals);
}
#endregion
#region MatchSuffixItem
public streams1::Flowable
MatchSuffixItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchList(exp,cframe,env,globals);
}
#endregion
#region BindPairSuffix
/// <summary>
/// Exactly two items must remain: the first becomes TypeKeyword and the second becomes VarName. Any
/// other count fails the suffix shape.
/// </summary>
public streams1::Flowable
BindPairSuffix(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(exp.Length()==2)
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.TypeKeyword,(streams1::Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.VarName,(streams1::Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchList
/// <summary>
/// Uses the same functor test as TryMatchPrefix and continues through MatchListBody,
/// MatchListSegment and MatchListBindings. These behave like the prefix chain, with the same
/// SMarker rule.
/// </summary>
public streams1::Flowable
TryMatchList(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.RenamesToMarker))!=null)
{
return MatchListBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchListBody
public streams1::Flowable
MatchListBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)cframe.getValue(MigrationSymbols.SMarker)!=null)
{
return MatchListBindings(exp,cframe,env,globals);
}
else
{
return MatchListSegment(exp,exp,cframe,env,globals);
}
}
#endregion
#region MatchListSegment
/// <summary>
/// As in MatchSegmentAgain, SMarker ends up covering the whole argument list. Continuation 18 is
/// the resume point for a success inside the loop.
/// </summary>
public streams1::Flowable
MatchListSegment(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.SMarker,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchListCheck(exp,cframe,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,18,new object[]{exp,iseg,startFrame,env,globals}));
}
exp=exp.cdr;
segment.setEnd(exp);
}
return MatchListCheck(exp,cframe,env,globals);
}
#endregion
#region MatchListBindings
/// <summary>
/// Compares element by element with equalp against the bound SMarker segment, with the same
/// outcomes as MatchSegmentBindings.
/// </summary>
public streams1::Flowable
MatchListBindings(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
compound1::Compound segmentEnd=null;
compound1::Compound segmentStart=null;
parser1::Sexp bound=cframe.getBinding(MigrationSymbols.SMarker).firstValue();
atom1::SegmentAtom segment;
if((object)bound is atom1::SegmentAtom)
{
segment=(atom1::SegmentAtom)(object)bound;
segmentEnd=segment.getEnd();
segmentStart=segment.getStart();
}
else
{
throw new system1::Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
while((object)segmentStart!=(object)segmentEnd)
{
if((object)exp==(object)compound1::Compound.nil)
{
return streams1::KStream.theEmptyStream;
}
if(!exp.car.equalp(segmentStart.car))
{
return streams1::KStream.theEmptyStream;
}
segmentStart=segmentStart.cdr;
exp=exp.cdr;
}
return MatchListEnd(exp,cframe,env,globals);
}
#endregion
#region MatchListEnd
public streams1::Flowable
MatchListEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchListCheck
public streams1::Flowable
MatchListCheck(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region BuildRuleResult
/// <summary>
/// Finishes the head shape. TypeKeyword is not bound by that matcher, so it is defined here:
/// SegmentFirst of IsType when EmptySegment of IsType gives FALSE, otherwise ApplyDeftypes of
/// VarName. forceAllSolutions is called on the definition's result before the final call reads
/// TypeKeyword.
/// </summary>
public streams1::Flowable
BuildRuleResult(environment1::Environment env, evaluator1::Globals globals)
{
((parser1::Sexp)env.defineVariable
(MigrationSymbols.TypeKeyword,
(object)env.lookupVariable(MigrationSymbols.EmptySegment).apply
(env.lookupVariable(MigrationSymbols.IsType).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals).getHead()==(object)evaluator1::Globals.FALSE
?env.lookupVariable(MigrationSymbols.SegmentFirst).apply
(env.lookupVariable(MigrationSymbols.IsType).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals)
:env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply
(env.lookupVariable(MigrationSymbols.VarName).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals)
)).forceAllSolutions();
// Same call shape as the suffix branch of MatchRuleSequence, built from Renames, AllSetter(),
// Segment(), VarName and the TypeKeyword just defined.
return env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply
(env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply
(env.lookupVariable(MigrationSymbols.Renames).crossAppend
(env.lookupVariable(MigrationSymbols.AllSetter).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.Segment).apply(compound1::Compound.nil,null,globals).crossCons
(env.lookupVariable(MigrationSymbols.VarName).crossCons
(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons
((streams1::Flowable)compound1::Compound.nil))))),null,globals).crossCons
((streams1::Flowable)compound1::Compound.nil),null,globals);
}
#endregion
#region TryMatchHead
/// <summary>
/// Entry for the head shape: a DimMarker functor whose arguments are matched by MatchHeadBody.
/// </summary>
public streams1::Flowable
TryMatchHead(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.DimMarker))!=null)
{
return MatchHeadBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchHeadBody
public streams1::Flowable
MatchHeadBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchHeadLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchHeadLoop
/// <summary>
/// Binds Renames to the leading run of RenamesToMarker items, checked through
/// TryMatchAlternativeSecond, and passes the rest to MatchOptionalTail. Continuation 17 resumes the
/// loop for multi-frame results.
/// </summary>
public streams1::Flowable
MatchHeadLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Renames,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchHeadItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchHeadRest(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,17,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return MatchHeadRest(exp,cframe,env,globals);
}
#endregion
#region MatchHeadItem
public streams1::Flowable
MatchHeadItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchAlternativeSecond(exp,cframe,env,globals);
}
#endregion
#region MatchHeadRest
public streams1::Flowable
MatchHeadRest(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchOptionalTail(exp,cframe,env,globals);
}
#endregion
#region MatchOptionalTail
/// <summary>
/// Handles an optional WithEventsMarker item. The remaining list, prefixed with FALSE, is always
/// passed to BindOptionalValue, so the outcome that consumes nothing is always produced. When the
/// first item is a WithEventsMarker functor with no arguments, continuation 16 also consumes it and
/// prefixes the rest with TRUE. Both outcomes are merged by interleave, so (W t x) can give
/// WithEvents TRUE with (t x) left, and WithEvents FALSE with (W t x) left.
/// </summary>
public streams1::Flowable
MatchOptionalTail(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result;
if((object)compound1::Compound.nil==(object)exp)
{
// With nothing left, the FALSE path is still taken; it then fails in MatchOptionalEnd, which needs
// one item for VarName.
return BindOptionalValue(new compound1::Compound((parser1::Sexp)evaluator1::Globals.FALSE,exp),cframe,env,globals);
}
result=MatchOptionalItem(exp.car,cframe,env,globals);
if((object)result!=(object)streams1::KStream.theEmptyStream)
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,16,new object[]{exp,env,globals}))
.interleave((forzable1)(object)BindOptionalValue(new compound1::Compound((parser1::Sexp)evaluator1::Globals.FALSE,exp),cframe,env,globals));
}
else
{
return BindOptionalValue(new compound1::Compound((parser1::Sexp)evaluator1::Globals.FALSE,exp),cframe,env,globals);
}
}
#endregion
#region MatchOptionalItem
public streams1::Flowable
MatchOptionalItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchAlternative(exp,cframe,env,globals);
}
#endregion
#region BindOptionalValue
/// <summary>
/// Binds WithEvents to the first element, which MatchOptionalTail and continuation 16 set to FALSE
/// or TRUE, and matches the rest with MatchOptionalLoop.
/// </summary>
public streams1::Flowable
BindOptionalValue(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil))
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.WithEvents,(streams1::Flowable)exp.car));
exp=exp.cdr;
}
else
{
return streams1::KStream.theEmptyStream;
}
return MatchOptionalLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchOptionalLoop
/// <summary>
/// Binds IsType to the leading run of items accepted by isType with VbType. MatchOptionalEnd then
/// needs exactly one item left for VarName, and continuation 15 resumes the loop for multi-frame
/// results. Example: for (t1 t2 x), with t1 and t2 accepted and x rejected, IsType is (t1 t2) and
/// VarName is x. If x were accepted too, the run would take it and the shape would fail.
/// </summary>
public streams1::Flowable
MatchOptionalLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.IsType,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=TryMatchOptionalType(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchOptionalEnd(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,15,new object[]{exp,iseg,env,globals}));
}
segment.setEnd(exp);
}
return MatchOptionalEnd(exp,cframe,env,globals);
}
#endregion
#region TryMatchOptionalType
/// <summary>
/// This is an acceptance test only: an accepted type item returns the frame unchanged.
/// </summary>
public streams1::Flowable
TryMatchOptionalType(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!matcher1::AMHelper.isType(MigrationSymbols.VbType,exp,env,globals))
{
return streams1::KStream.theEmptyStream;
}
return cframe;
}
#endregion
#region MatchOptionalEnd
/// <summary>
/// Exactly one item must remain, and it becomes VarName.
/// </summary>
public streams1::Flowable
MatchOptionalEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil||(object)exp.cdr!=(object)compound1::Compound.nil))
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.VarName,(streams1::Flowable)exp.car));
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchAlternative
/// <summary>
/// Optional-item test: a WithEventsMarker functor whose argument list must be empty.
/// </summary>
public streams1::Flowable
TryMatchAlternative(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.WithEventsMarker))!=null)
{
return MatchAlternativeEnd(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchAlternativeEnd
public streams1::Flowable
MatchAlternativeEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchAlternativeSecond
/// <summary>
/// Item test for the Renames run of the head shape. It follows the same rule as TryMatchPrefix: the
/// first item binds SMarker to its arguments, and later items must repeat them.
/// </summary>
public streams1::Flowable
TryMatchAlternativeSecond(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.RenamesToMarker))!=null)
{
return MatchAlternativeBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchAlternativeBody
public streams1::Flowable
MatchAlternativeBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)cframe.getValue(MigrationSymbols.SMarker)!=null)
{
return MatchAlternativeBindings(exp,cframe,env,globals);
}
else
{
return MatchAlternativeLoop(exp,exp,cframe,env,globals);
}
}
#endregion
#region MatchAlternativeLoop
/// <summary>
/// Uses the same split search as MatchSegmentAgain, with continuation 14 as the resume point.
/// </summary>
public streams1::Flowable
MatchAlternativeLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.SMarker,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchAlternativeDone(exp,cframe,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,14,new object[]{exp,iseg,startFrame,env,globals}));
}
exp=exp.cdr;
segment.setEnd(exp);
}
return MatchAlternativeDone(exp,cframe,env,globals);
}
#endregion
#region MatchAlternativeBindings
/// <summary>
/// Uses the same element-wise equalp check against SMarker as MatchSegmentBindings.
/// </summary>
public streams1::Flowable
MatchAlternativeBindings(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
compound1::Compound segmentEnd=null;
compound1::Compound segmentStart=null;
parser1::Sexp bound=cframe.getBinding(MigrationSymbols.SMarker).firstValue();
atom1::SegmentAtom segment;
if((object)bound is atom1::SegmentAtom)
{
segment=(atom1::SegmentAtom)(object)bound;
segmentEnd=segment.getEnd();
segmentStart=segment.getStart();
}
else
{
throw new system1::Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
while((object)segmentStart!=(object)segmentEnd)
{
if((object)exp==(object)compound1::Compound.nil)
{
return streams1::KStream.theEmptyStream;
}
if(!exp.car.equalp(segmentStart.car))
{
return streams1::KStream.theEmptyStream;
}
segmentStart=segmentStart.cdr;
exp=exp.cdr;
}
return MatchAlternativeResult(exp,cframe,env,globals);
}
#endregion
#region MatchAlternativeResult
public streams1::Flowable
MatchAlternativeResult(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchAlternativeDone
public streams1::Flowable
MatchAlternativeDone(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion


#region MatchGroupFirst
/// <summary>
/// Binder for closure id 2, which produces a stream of frames rather than one frame. The first
/// argument must pass MatchFrameItem, which binds it to Member1, and continuation 12 then matches
/// the rest with MatchGroupSingle. One frame results for each element of the second argument's
/// segment that passes both the functor test and the name test. An empty argument list fails.
/// </summary>
public streams1::Flowable
MatchGroupFirst(compound1::Compound exp, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame frame=environment1::PairFrame.nil;
if(!((object)exp==(object)compound1::Compound.nil))
{
return MatchFrameItem(exp.car,frame,env,globals).flatmap
((internal1)new internalf1((utils1::DelayedCallInterface)this,12,new object[]{exp.cdr,env,globals}));
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchGroupSingle
/// <summary>
/// Exactly one argument must remain after the first, and MatchSegmentValue requires it to be a
/// SegmentAtom.
/// </summary>
public streams1::Flowable
MatchGroupSingle(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil||(object)exp.cdr!=(object)compound1::Compound.nil))
{
return MatchSegmentValue(exp.car,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchSegmentValue
/// <summary>
/// A non-segment argument fails; a segment is matched through the list returned by segmentValue.
/// </summary>
public streams1::Flowable
MatchSegmentValue(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp is atom1::SegmentAtom)
{
return MatchSegmentItems(((parser1::Sexp)(atom1::SegmentAtom)(object)exp).segmentValue(),cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchSegmentItems
public streams1::Flowable
MatchSegmentItems(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchSegmentLoopRest(exp,exp,cframe,env,globals);
}
#endregion
#region MatchSegmentLoopRest
/// <summary>
/// Tries every split of the list: at each position, S1Marker is the prefix before exp and
/// MatchSegmentPair tests the element at exp. A success is interleaved with continuation 11, which
/// restarts one position later from startFrame with a new segment atom, so frames already produced
/// keep their S1Marker. Example: for (a b c) where only b passes, S1Marker is (a) and S2Marker is
/// (c).
/// </summary>
public streams1::Flowable
MatchSegmentLoopRest(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
atom1::SegmentAtom segment=new atom1::SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.S1Marker,(streams1::Flowable)segment));
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=MatchSegmentPair(exp,cframe,env,globals))!=(object)streams1::KStream.theEmptyStream)
{
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,11,new object[]{exp,iseg,startFrame,env,globals}));
}
exp=exp.cdr;
segment.setEnd(exp);
}
// At the end of the list, MatchSegmentPair gets an empty list and fails, so a list with no passing
// element yields no frame.
return MatchSegmentPair(exp,cframe,env,globals);
}
#endregion
#region MatchSegmentPair
/// <summary>
/// Matches the element at the split through MatchItemFromSexp, which binds Member2. The frame is
/// kept only if continuation 9 finds the names equal, and continuation 10 then binds S2Marker to
/// the elements after it.
/// </summary>
public streams1::Flowable
MatchSegmentPair(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if(!((object)exp==(object)compound1::Compound.nil))
{
return MatchItemFromSexp(exp.car,cframe,env,globals).flatmap
((internal1)new internalf1((utils1::DelayedCallInterface)this,9,new object[]{env,globals})).flatmap
((internal1)new internalf1((utils1::DelayedCallInterface)this,10,new object[]{exp.cdr,env,globals}));
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchSegmentFrameBind
public streams1::Flowable
MatchSegmentFrameBind(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return BindSegmentFrame(exp,exp,cframe,env,globals);
}
#endregion
#region BindSegmentFrame
/// <summary>
/// S2Marker spans from exp to the end of the list, so it holds every element after the matched one.
/// </summary>
public streams1::Flowable
BindSegmentFrame(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.S2Marker,
(streams1::Flowable)new atom1::SegmentAtom(exp,compound1::Compound.nil)));
}
#endregion
#region ExpandSexecuting
/// <summary>
/// Name test for closure id 2: IsEqual is applied to the_sexecuting of NameKeyword with Member1 and
/// with Member2, and continuation 9 reads the result.
/// </summary>
public streams1::Flowable
ExpandSexecuting(environment1::Environment env, evaluator1::Globals globals)
{
return env.lookupVariable(MigrationSymbols.IsEqual).apply
(matcher1::MUtils.the_sexecuting(MigrationSymbols.NameKeyword,env.lookupVariable(MigrationSymbols.Member1)).crossCons
(matcher1::MUtils.the_sexecuting(MigrationSymbols.NameKeyword,env.lookupVariable(MigrationSymbols.Member2)).crossCons
((streams1::Flowable)compound1::Compound.nil)),null,globals);
}
#endregion
#region MatchItemFromSexp
public streams1::Flowable
MatchItemFromSexp(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchItemFlatmap(exp,cframe,env,globals);
}
#endregion
#region MatchItemFlatmap
/// <summary>
/// Checks the element through MatchItemBind, then binds Member2 to the whole element in each
/// resulting frame through continuation 7.
/// </summary>
public streams1::Flowable
MatchItemFlatmap(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
result=MatchItemBind(exp,cframe,env,globals);
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,7,new object[]{exp,env,globals}));
}
#endregion
#region BindMatchedExpression
public streams1::Flowable
BindMatchedExpression(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Member2,(streams1::Flowable)exp));
return cframe;
}
#endregion
#region MatchItemBind
/// <summary>
/// Accepts a VbInterfacePropMarker functor, tried first, or an InterfaceSubDeclMarker functor,
/// which continuation 6 tries later and interleave merges in. startFrame keeps the unchanged input
/// frame for the second test.
/// </summary>
public streams1::Flowable
MatchItemBind(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
result=TryMatchCheckItem(exp,cframe,env,globals);
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,6,new object[]{exp,startFrame,env,globals}));
}
#endregion
#region TryMatchCheck
public streams1::Flowable
TryMatchCheck(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return TryMatchCheckBody(exp,cframe,env,globals);
}
#endregion
#region TryMatchCheckBody
/// <summary>
/// Accepts an InterfaceSubDeclMarker functor with any arguments.
/// </summary>
public streams1::Flowable
TryMatchCheckBody(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.InterfaceSubDeclMarker))!=null)
{
return TryMatchCheckTail(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchCheckTail
public streams1::Flowable
TryMatchCheckTail(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchCheckLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchCheckLoop
/// <summary>
/// IdentityFrame returns the frame it receives, so no argument ends the loop early. The walk
/// reaches the end of the list, where MatchCheckEnd succeeds with cframe; continuation 5 covers the
/// multi-frame case.
/// </summary>
public streams1::Flowable
MatchCheckLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=IdentityFrame(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchCheckEnd(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,5,new object[]{exp,iseg,env,globals}));
}
}
return MatchCheckEnd(exp,cframe,env,globals);
}
#endregion
#region IdentityFrame
/// <summary>
/// Accepts any argument and adds no bindings.
/// </summary>
public streams1::Flowable
IdentityFrame(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe;
}
#endregion
#region MatchCheckEnd
public streams1::Flowable
MatchCheckEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchCheckItem
/// <summary>
/// Accepts a VbInterfacePropMarker functor with any arguments.
/// </summary>
public streams1::Flowable
TryMatchCheckItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.VbInterfacePropMarker))!=null)
{
return MatchCheckItemBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchCheckItemBody
public streams1::Flowable
MatchCheckItemBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchCheckLoop2(exp,exp,cframe,env,globals);
}
#endregion
#region MatchCheckLoop2
/// <summary>
/// Same walk as MatchCheckLoop, resumed through continuation 4.
/// </summary>
public streams1::Flowable
MatchCheckLoop2(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=IdentityFrameItem(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchCheckEnd2(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,4,new object[]{exp,iseg,env,globals}));
}
}
return MatchCheckEnd2(exp,cframe,env,globals);
}
#endregion
#region IdentityFrameItem
public streams1::Flowable
IdentityFrameItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe;
}
#endregion
#region MatchCheckEnd2
public streams1::Flowable
MatchCheckEnd2(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchFrameItem
/// <summary>
/// Same two-form test as MatchItemFlatmap, applied to the first argument of closure id 2;
/// continuation 3 binds Member1 to the whole argument.
/// </summary>
public streams1::Flowable
MatchFrameItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
result=MatchFrameBind(exp,cframe,env,globals);
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,3,new object[]{exp,env,globals}));
}
#endregion
#region BindFirstMember
public streams1::Flowable
BindFirstMember(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
cframe=cframe.addBinding(new environment1::Binding(MigrationSymbols.Member1,(streams1::Flowable)exp));
return cframe;
}
#endregion
#region MatchFrameBind
/// <summary>
/// VbInterfacePropMarker is tried first, and InterfaceSubDeclMarker second through continuation 2,
/// starting from the unchanged startFrame.
/// </summary>
public streams1::Flowable
MatchFrameBind(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame startFrame=cframe;
streams1::Flowable result=null;
result=TryMatchFrameRest(exp,cframe,env,globals);
return result.interleave((forzable1)new generic1((utils1::DelayedCallInterface)this,2,new object[]{exp,startFrame,env,globals}));
}
#endregion
#region TryMatchFrameItem
public streams1::Flowable
TryMatchFrameItem(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchFrameItemBody(exp,cframe,env,globals);
}
#endregion
#region MatchFrameItemBody
public streams1::Flowable
MatchFrameItemBody(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.InterfaceSubDeclMarker))!=null)
{
return MatchFrameItemTail(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchFrameItemTail
public streams1::Flowable
MatchFrameItemTail(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchFrameLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchFrameLoop
/// <summary>
/// Accepts every argument of the InterfaceSubDeclMarker functor; continuation 1 resumes the walk
/// for multi-frame results.
/// </summary>
public streams1::Flowable
MatchFrameLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=IdentityFrame2(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchFrameEnd(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,1,new object[]{exp,iseg,env,globals}));
}
}
return MatchFrameEnd(exp,cframe,env,globals);
}
#endregion
#region IdentityFrame2
public streams1::Flowable
IdentityFrame2(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe;
}
#endregion
#region MatchFrameEnd
public streams1::Flowable
MatchFrameEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region TryMatchFrameRest
public streams1::Flowable
TryMatchFrameRest(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)(exp=matcher1::WfeHelper.wfeFunctorCheckExpression(exp,(parser1::Sexp)MigrationSymbols.VbInterfacePropMarker))!=null)
{
return MatchFrameRestBody(((compound1::Compound)(object)exp).cdr,cframe,env,globals);
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region MatchFrameRestBody
public streams1::Flowable
MatchFrameRestBody(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return MatchFrameRestLoop(exp,exp,cframe,env,globals);
}
#endregion
#region MatchFrameRestLoop
/// <summary>
/// Accepts every argument of the VbInterfacePropMarker functor; continuation 0 resumes the walk for
/// multi-frame results.
/// </summary>
public streams1::Flowable
MatchFrameRestLoop(compound1::Compound exp, compound1::Compound iseg, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
streams1::Flowable result=null;
environment1::Frame itemFrame=cframe;
while((object)exp!=(object)compound1::Compound.nil)
{
if((object)(result=IdentityFrame3(exp.car,itemFrame,env,globals))==(object)streams1::KStream.theEmptyStream)
{
return MatchFrameRestEnd(exp,cframe,env,globals);
}
exp=exp.cdr;
if(result.isSingletonStream())
{
itemFrame=(environment1::Frame)(object)result.getHead();
}
else
{
return result.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,0,new object[]{exp,iseg,env,globals}));
}
}
return MatchFrameRestEnd(exp,cframe,env,globals);
}
#endregion
#region IdentityFrame3
public streams1::Flowable
IdentityFrame3(parser1::Sexp exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
return cframe;
}
#endregion
#region MatchFrameRestEnd
public streams1::Flowable
MatchFrameRestEnd(compound1::Compound exp, environment1::Frame cframe, environment1::Environment env, evaluator1::Globals globals)
{
if((object)exp==(object)compound1::Compound.nil)
{
return cframe;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region RunRuleList
/// <summary>
/// Body of closure id 2. Segment is applied to an argument list built with crossAppend from
/// S1Marker and S2Marker, which hold the elements before and after the matched one. Example: with
/// the segment (a b c) and b matched, these hold (a) and (c).
/// </summary>
public streams1::Flowable
RunRuleList(environment1::Environment env, evaluator1::Globals globals)
{
return env.lookupVariable(MigrationSymbols.Segment).apply
(env.lookupVariable(MigrationSymbols.S1Marker).crossAppend
(env.lookupVariable(MigrationSymbols.S2Marker).crossAppend
((streams1::Flowable)compound1::Compound.nil)),null,globals);
}
#endregion
#region BindRuleArguments
/// <summary>
/// Binder for closure id 1. It takes exactly two arguments, bound to Info and ActualInfo in that
/// order; the body returns ActualInfo, so (i a) yields a.
/// </summary>
public streams1::Flowable
BindRuleArguments(compound1::Compound exp, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame frame=environment1::PairFrame.nil;
if(exp.Length()==2)
{
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.Info,(streams1::Flowable)exp.car));
exp=exp.cdr;
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.ActualInfo,(streams1::Flowable)exp.car));
exp=exp.cdr;
return frame;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region ReturnRuleValue
public streams1::Flowable
ReturnRuleValue(environment1::Environment env, evaluator1::Globals globals)
{
return env.lookupVariable(MigrationSymbols.ActualInfo);
}
#endregion
#region BindSingleRuleArg
/// <summary>
/// Binder for closure id 0: exactly one argument, bound to Info.
/// </summary>
public streams1::Flowable
BindSingleRuleArg(compound1::Compound exp, environment1::Environment env, evaluator1::Globals globals)
{
environment1::Frame frame=environment1::PairFrame.nil;
if(!((object)exp==(object)compound1::Compound.nil||(object)exp.cdr!=(object)compound1::Compound.nil))
{
frame=frame.addBinding(new environment1::Binding(MigrationSymbols.Info,(streams1::Flowable)exp.car));
return frame;
}
else
{
return streams1::KStream.theEmptyStream;
}
}
#endregion
#region DefineRuleVariable
/// <summary>
/// Body of closure id 0. ActualInfo is defined from GetHash applied to CurrentModuleNameGlobal and
/// InterfaceInfo. When that value equals the empty list, TRUE is returned and nothing is rewritten;
/// otherwise ReassignRuleVariable updates the entry.
/// </summary>
public streams1::Flowable
DefineRuleVariable(environment1::Environment env, evaluator1::Globals globals)
{
((parser1::Sexp)env.defineVariable
(MigrationSymbols.ActualInfo,
env.lookupVariable(MigrationSymbols.GetHash).apply
(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons
(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons
((streams1::Flowable)compound1::Compound.nil)),null,globals)
)).forceAllSolutions();
streams1::Flowable hasInfo;
// IsEqual compares ActualInfo with the empty list, and any head other than FALSE sets hasInfo to
// FALSE.
if((object)env.lookupVariable(MigrationSymbols.IsEqual).apply
(env.lookupVariable(MigrationSymbols.ActualInfo).crossCons
(((parser1::Sexp)compound1::Compound.nil).crossCons
((streams1::Flowable)compound1::Compound.nil)),null,globals).getHead()!=(object)evaluator1::Globals.FALSE)
{
hasInfo=evaluator1::Globals.FALSE;
}
else
{
hasInfo=evaluator1::Globals.TRUE;
}
// The two inversions combine as follows: a stored empty list gives hasInfo FALSE and the result
// TRUE, while a non-empty value goes on to the rewrite.
return (object)hasInfo.getHead()==(object)evaluator1::Globals.FALSE
?evaluator1::Globals.TRUE
:ReassignRuleVariable(env,globals);
}
#endregion
#region ReassignRuleVariable
/// <summary>
/// Replaces ActualInfo with RemoveInfoIfIncludes applied to Info and the current ActualInfo. It
/// then stores the new value with PutHash, using the same CurrentModuleNameGlobal and InterfaceInfo
/// arguments that GetHash read, and returns the PutHash result. setVariable is used because
/// DefineRuleVariable already defined ActualInfo in this environment.
/// </summary>
public streams1::Flowable
ReassignRuleVariable(environment1::Environment env, evaluator1::Globals globals)
{
env.setVariable
(MigrationSymbols.ActualInfo,
env.lookupVariable(MigrationSymbols.RemoveInfoIfIncludes).apply
(env.lookupVariable(MigrationSymbols.Info).crossCons
(env.lookupVariable(MigrationSymbols.ActualInfo).crossCons
((streams1::Flowable)compound1::Compound.nil)),null,globals)
).forceAllSolutions();
return env.lookupVariable(MigrationSymbols.PutHash).apply
(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons
(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons
(env.lookupVariable(MigrationSymbols.ActualInfo).crossCons
((streams1::Flowable)compound1::Compound.nil))),null,globals);
}
#endregion
#region call
/// <summary>
/// Continuation dispatcher. label is the number given when an InternalFunction or GenericPromise
/// was built, state holds the values saved then, and arg is the frame or value the stream step
/// produced. Labels 24 to 21, 19, 17, 15, 5, 4, 1 and 0 resume a matching loop with arg as the
/// frame. Labels 20, 18, 14, 11, 6 and 2 come from interleave promises and start from the frame
/// saved in state, ignoring arg.
/// </summary>
public override streams1::Flowable
call(int label, object[] state, parser1::Sexp arg)
{
streams1::Flowable result=null;
streams1::Flowable matched;
switch(label)
{
// For loop resumes, state holds exp (already past the item), iseg, env and globals; iseg keeps the
// start of the run, so the rebuilt segment still begins at its first item.
case 24:
result=MatchSegmentLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 23:
result=MatchSegmentFrame((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 22:
result=MatchSegmentCursor((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 21:
result=MatchSegmentSpan((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 20:
// The saved exp is the position that just succeeded, so its cdr is the next split point; state[2]
// is the frame from before SMarker was bound.
result=MatchSegmentAgain(((compound1::Compound)state[0]).cdr,(compound1::Compound)state[1],(environment1::Frame)state[2],(environment1::Environment)state[3],(evaluator1::Globals)state[4]);
break;
case 19:
result=MatchSuffixLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 18:
result=MatchListSegment(((compound1::Compound)state[0]).cdr,(compound1::Compound)state[1],(environment1::Frame)state[2],(environment1::Environment)state[3],(evaluator1::Globals)state[4]);
break;
case 17:
result=MatchHeadLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 16:
// The WithEventsMarker item was consumed, so the rest of the list is prefixed with TRUE and
// WithEvents is bound to TRUE.
result=BindOptionalValue(new compound1::Compound((parser1::Sexp)evaluator1::Globals.TRUE,((compound1::Compound)state[0]).cdr),(environment1::Frame)(object)arg,(environment1::Environment)state[1],(evaluator1::Globals)state[2]);
break;
case 15:
result=MatchOptionalLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 14:
result=MatchAlternativeLoop(((compound1::Compound)state[0]).cdr,(compound1::Compound)state[1],(environment1::Frame)state[2],(environment1::Environment)state[3],(evaluator1::Globals)state[4]);
break;
case 13:
// Used only when closure id 2 is called as CallXOperator. Each binding frame is adjoined to the
// captured env and passed to RunRuleList through the static InternalFunction.addjoinresult field.
streams1::InternalFunction.addjoinresult=env.adjoin((environment1::Frame)(object)arg.getHead());
result=RunRuleList(streams1::InternalFunction.addjoinresult,(evaluator1::Globals)state[0]);
break;
case 12:
result=MatchGroupSingle((compound1::Compound)state[0],(environment1::Frame)(object)arg,(environment1::Environment)state[1],(evaluator1::Globals)state[2]);
break;
case 11:
result=MatchSegmentLoopRest(((compound1::Compound)state[0]).cdr,(compound1::Compound)state[1],(environment1::Frame)state[2],(environment1::Environment)state[3],(evaluator1::Globals)state[4]);
break;
case 10:
result=MatchSegmentFrameBind((compound1::Compound)state[0],(environment1::Frame)(object)arg,(environment1::Environment)state[1],(evaluator1::Globals)state[2]);
break;
case 9:
// The candidate frame is added to the saved environment so that ExpandSexecuting can read Member1
// and Member2.
matched=ExpandSexecuting(((environment1::Environment)state[0]).adjoin((environment1::Frame)(object)arg),(evaluator1::Globals)state[1]);
if((object)matched==(object)streams1::KStream.theEmptyStream)
{
result=streams1::KStream.theEmptyStream;
}
else if(matched.isSingletonStream())
{
// A single result that is not the FALSE object keeps the frame by returning arg itself, which
// continuation 10 then receives.
if((object)matched!=(object)evaluator1::Globals.FALSE)
{
return arg;
}
result=streams1::KStream.theEmptyStream;
}
else
{
// Several results are checked one by one by continuation 8, which yields the saved frame for each
// value that is not FALSE.
return matched.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,8,new object[]{arg}));
}
break;
case 8:
// Here arg is one IsEqual result, and the frame to keep was saved in state[0].
if((object)arg!=(object)evaluator1::Globals.FALSE)
{
result=(streams1::Flowable)state[0];
}
else
{
return streams1::KStream.theEmptyStream;
}
break;
case 7:
result=BindMatchedExpression((parser1::Sexp)state[0],(environment1::Frame)(object)arg,(environment1::Environment)state[1],(evaluator1::Globals)state[2]);
break;
case 6:
result=TryMatchCheck((parser1::Sexp)state[0],(environment1::Frame)state[1],(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 5:
result=MatchCheckLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 4:
result=MatchCheckLoop2((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 3:
result=BindFirstMember((parser1::Sexp)state[0],(environment1::Frame)(object)arg,(environment1::Environment)state[1],(evaluator1::Globals)state[2]);
break;
case 2:
result=TryMatchFrameItem((parser1::Sexp)state[0],(environment1::Frame)state[1],(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 1:
result=MatchFrameLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
case 0:
result=MatchFrameRestLoop((compound1::Compound)state[0],(compound1::Compound)state[1],(environment1::Frame)(object)arg,(environment1::Environment)state[2],(evaluator1::Globals)state[3]);
break;
}
return result;
}
#endregion
#region closureid
/// <summary>
/// Selects which of the five bodies apply runs, 0 to 4. The constructor sets it and getcopy carries
/// it over.
/// </summary>
public int closureid=0;
#endregion
#region MatchClosure
/// <summary>
/// globals is not stored: only the id and the environment given to ClosureAtom are kept, which is
/// why getcopy can pass null.
/// </summary>
public MatchClosure(int cid, environment1::Environment env,
evaluator1::Globals globals):base(env)
{
closureid=cid;
}
#endregion
#region apply
/// <summary>
/// Binds args with the binder for this id and, on success, runs the body with the captured env
/// extended by the first binding frame. When binding fails, the call expression decides the
/// outcome: CallXOperator gives theEmptyStream, a SymbolAtom is returned unchanged, and anything
/// else throws OutOfTheLanguageException.
/// </summary>
public override streams1::Flowable
apply(compound1::Compound args, streams1::Flowable exp,
evaluator1::Globals globals)
{
streams1::Flowable result=null;
streams1::Flowable bindings=null;
switch(closureid)
{
case 4:
bindings=BindSingleArgument(args,env,globals);
if((object)bindings!=(object)streams1::KStream.theEmptyStream)
{
result=RunMatchRules(env.adjoin((environment1::Frame)(object)bindings.getHead()),globals);
}
break;
case 3:
bindings=BindTwoArguments(args,env,globals);
if((object)bindings!=(object)streams1::KStream.theEmptyStream)
{
result=ApplyIfNotFalse(env.adjoin((environment1::Frame)(object)bindings.getHead()),globals);
}
break;
case 2:
bindings=MatchGroupFirst(args,env,globals);
if((object)bindings!=(object)streams1::KStream.theEmptyStream)
{
// Outside a CallXOperator call only the first binding frame is used; under CallXOperator, each
// frame is processed through continuation 13.
if((object)exp!=(object)MigrationSymbols.CallXOperator)
{
result=RunRuleList(env.adjoin((environment1::Frame)(object)bindings.getHead()),globals);
}
else
{
result=bindings.flatmap((internal1)new internalf1((utils1::DelayedCallInterface)this,13,new object[]{globals}));
}
}
break;
case 1:
bindings=BindRuleArguments(args,env,globals);
if((object)bindings!=(object)streams1::KStream.theEmptyStream)
{
result=ReturnRuleValue(env.adjoin((environment1::Frame)(object)bindings.getHead()),globals);
}
break;
case 0:
bindings=BindSingleRuleArg(args,env,globals);
if((object)bindings!=(object)streams1::KStream.theEmptyStream)
{
result=DefineRuleVariable(env.adjoin((environment1::Frame)(object)bindings.getHead()),globals);
}
break;
}
// Each binder signals a failed binding with theEmptyStream, so this fallback covers wrong argument
// counts and failed matches alike.
if((object)bindings==(object)streams1::KStream.theEmptyStream)
{
if((object)exp==(object)MigrationSymbols.CallXOperator)
{
result=streams1::KStream.theEmptyStream;
}
else if((object)exp is atom1::SymbolAtom)
{
result=exp;
}
else
{
throw new exceptions1::OutOfTheLanguageException(exp);
}
}
return result;
}
#endregion
#region getcopy
/// <summary>
/// Keeps the same body selection while capturing a new environment.
/// </summary>
public override closure1
getcopy(environment1::Environment env)
{
return new MatchClosure(closureid,env,null);
}
#endregion
}
}
