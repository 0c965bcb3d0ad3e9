/*
 * Pattern matchers, binders and evaluators that work over expression trees and frames of variable
 * bindings. Each Match method returns the incoming frame, possibly with new bindings, on success,
 * or KStream.theEmptyStream on failure. Bind methods add one binding to the frame, and Eval
 * methods read variables that earlier matches bound in an Environment. Several candidate frames
 * are chained through flatmap, and deferred alternatives through interleave with a GenericPromise.
 * The numbered GenericInternalFunction and GenericPromise continuations carry the remaining input,
 * such as the rest of a character list, to the next step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
#region Classes
//--------------------dumpfunc-begin--------------------
#region dumpfunc[Global[ClosureAtom],ClosureEvaluator]
public partial class ClosureEvaluator : ClosureAtom
{
#region BindRef>>?
//BindRef
public Flowable BindRef(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Returns the extended frame, so this success result carries the expression under the Ref symbol.
cframe = cframe.addBinding(new Binding(ParserSymbols.Ref,(Flowable)exp));
return cframe;
}
#endregion

#region FilterByStringPredicate>>?
//FilterByStringPredicate
public Flowable FilterByStringPredicate(Flowable matchresult,
              Environment env,
                Globals globals)
{
Flowable result;
// The empty stream is a shared instance, so failure is tested by reference; a failed match never
// reaches the predicate.
if((object) matchresult==(object)KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
else
{
result=null;
// The match frame is adjoined to env so the predicate can read the variables the match bound, such
// as Param.
result = 
EvalStringPredicate(env.adjoin((Frame)(object)matchresult),globals);
// A predicate that yields no result rejects the match.
if((object) result==(object)KStream.theEmptyStream)
{
result=KStream.theEmptyStream;
}
else
{
// With a single result, any value other than the Globals.FALSE instance accepts the match and
// returns the original frame unchanged; only FALSE, compared by reference, rejects it.
if( result.isSingletonStream())
{
if((object) result!=(object)Globals.FALSE)
{
result=matchresult;
}
else
{
result=KStream.theEmptyStream;
}
}
else
{
// When the predicate yields several results, each one is passed, together with the original match
// frame, to continuation 38 through flatmap.
result = result.flatmap((InternalFunction)new GenericInternalFunction(this,38,new object[]{matchresult}));
}
}
return result;
}
}
#endregion

#region EvalStringPredicate>>?
//EvalStringPredicate
public Flowable EvalStringPredicate(Environment env,
                Globals globals)
{
// The lookups below call StringPredicate with a one-element argument list holding the value bound
// to Param; crossCons onto Compound.nil builds that list.
return env.lookupVariable(ParserSymbols.StringPredicate)

.apply(env.lookupVariable(ParserSymbols.Param)

.crossCons(Compound.nil),null,globals);
}
#endregion

#region BindParam>>?
//BindParam
public Flowable BindParam(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Binds the whole expression as Param, so FilterByStringPredicate can later pass it to the
// predicate.
cframe = cframe.addBinding(new Binding(ParserSymbols.Param,(Flowable)exp));
return cframe;
}
#endregion

#region MatchParamList>>?
//MatchParamList
public Flowable MatchParamList(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// A non-null result means exp is a compound headed by ParamListType; its cdr is the argument list
// after the head.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.ParamListType))!=null)
{
return MatchSingleParam
(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchSingleParam>>?
//MatchSingleParam
public Flowable MatchSingleParam(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Accepts exactly one argument: a non-empty list whose tail is nil. Zero or two or more arguments
// fail.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
return  MatchParamDigits
(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchParamDigits>>?
//MatchParamDigits
public Flowable MatchParamDigits(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
Flowable digitMatches = null;
digitMatches = 
MatchDigitString(exp,cframe,env,globals)
;

// Each frame produced by the digit match is handed to continuation 37 with the original
// expression, env and globals.
return digitMatches.flatmap((InternalFunction)new GenericInternalFunction(
this,
37,new object[]
{exp,env,globals}));
;
}
#endregion

#region BindParamFromList>>?
//BindParamFromList
public Flowable BindParamFromList(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Param,(Flowable)exp));
return cframe;
}
#endregion

#region MatchDigitString>>?
//MatchDigitString
public Flowable MatchDigitString(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Only string atoms are broken into characters; any other expression fails here.
if(exp is StringAtom)
{
return MatchDigitChars((((StringAtom)exp)).toCharList(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchDigitChars>>?
//MatchDigitChars
public Flowable MatchDigitChars(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// An empty character list fails, so an empty string never matches as digits.
if(exp!=Compound.nil )
{
// The first character is tested here, and every frame that passes goes with the remaining
// characters (exp.cdr) to continuation 36. For example, for "12" the character '1' is matched and
// the tail list holding '2' is passed on.
return   MatchDigit
(exp.car,cframe,env,globals)
.flatmap((InternalFunction)new GenericInternalFunction(
this,
36,new object[]
{exp.cdr,env,globals}));
;
}
return KStream.theEmptyStream;
}
#endregion

#region MatchRest>>?
//MatchRest
public Flowable MatchRest(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// The remaining list is bound as a segment that runs from exp to the end of the list.
return BindRestSegment(exp, exp, cframe, env, globals);
}
#endregion

#region BindRestSegment>>?
//BindRestSegment
public Flowable BindRestSegment(Compound exp,
                                 Compound iseg,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// The assignment and the return are one expression: the result is the frame extended with a Rest
// binding.
return 
cframe=cframe.addBinding(new Binding(
ParserSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)))
;
}
#endregion

#region MatchDigit>>?
//MatchDigit
public Flowable MatchDigit(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// The incoming frame is kept so the deferred alternative starts from the same bindings as
// MatchDigit0.
Frame startFrame =cframe;
Flowable firstMatch = null;
firstMatch=
MatchDigit0(exp,cframe,env,globals)
;

// The result of MatchDigit0 is computed now, while promise 35 is forced later; interleave merges
// the frames from both.
return firstMatch.interleave((Forzable)new GenericPromise(this,35
,new object[]{exp,startFrame,env,globals}));
;
}
#endregion

#region MatchDigit9>>?
//MatchDigit9
public Flowable MatchDigit9(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Compares by value with equalp; success adds no binding and just returns the frame it was given.
if(!exp.equalp(ControlNameTable.Digit9Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit8>>?
//MatchDigit8
public Flowable MatchDigit8(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// The same test as MatchDigit9, against the Digit8Atom constant.
if(!exp.equalp(ControlNameTable.Digit8Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit7>>?
//MatchDigit7
public Flowable MatchDigit7(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit7Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit6>>?
//MatchDigit6
public Flowable MatchDigit6(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit6Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit5>>?
//MatchDigit5
public Flowable MatchDigit5(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit5Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit4>>?
//MatchDigit4
public Flowable MatchDigit4(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit4Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit3>>?
//MatchDigit3
public Flowable MatchDigit3(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit3Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit2>>?
//MatchDigit2
public Flowable MatchDigit2(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit2Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit1>>?
//MatchDigit1
public Flowable MatchDigit1(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit1Atom))
{
return KStream.theEmptyStream;
}
return cframe;
}
#endregion

#region MatchDigit0>>?
//MatchDigit0
public Flowable MatchDigit0(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
if(!exp.equalp(ControlNameTable.Digit0Atom))
{
return KStream.theEmptyStream;
}
// Returning cframe itself signals success, because a frame is also a Flowable result.
return cframe;
}
#endregion

#region MatchIndexArgs>>?
//MatchIndexArgs
public Flowable MatchIndexArgs(Compound exp,
              Environment env,
                Globals globals)
{
// Starts from an empty frame rather than one passed in, so the only binding is TIndex.
Frame cframe = PairFrame.nil;
// Exactly one index argument is accepted, and it is bound as TIndex for EvalControlsIndex to read.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
cframe = cframe.addBinding(new Binding(
ParserSymbols.TIndex,(Flowable)exp.car))
;
return cframe;
}
return KStream.theEmptyStream;
}
#endregion

#region EvalControlsIndex>>?
//EvalControlsIndex
public Flowable EvalControlsIndex(Environment env,
                Globals globals)
{
((Sexp)env.defineVariable(ParserSymbols.Instance,
env.lookupVariable(ParserSymbols.ExtractReference)
.apply(env.lookupVariable(ParserSymbols.Controls)
.crossCons(Compound.nil),null,globals))).forceAllSolutions();
// Instance, defined just above from ExtractReference applied to Controls, is forced at once so
// that it exists before it is read here. ControlsNewRef becomes the MethodCall result over
// ContainerHelperName, ControlsName and ToRes of Instance when NullPredicate's first result is the
// FALSE instance. Otherwise it becomes ToRes of Controls.
;
((Sexp)env.defineVariable(ParserSymbols.ControlsNewRef,
(object)env.lookupVariable(ParserSymbols.NullPredicate)
.apply(env.lookupVariable(ParserSymbols.Instance)
.crossCons(Compound.nil),null,globals)
.getHead()==Globals.FALSE?
MUtils.the_sexecuting(
ParserSymbols.MethodCall,env.lookupVariable(
ParserSymbols.Helpers))
.apply(
((Sexp)ControlNameTable.ContainerHelperName)
.crossCons(
((Sexp)ControlNameTable.ControlsName)
.crossCons(
env.lookupVariable(
ParserSymbols.ToRes)
.apply(env.lookupVariable(
ParserSymbols.Instance)
.crossCons(Compound.nil),
null,globals)
.crossCons(Compound.nil))),null,globals):
env.lookupVariable(ParserSymbols.ToRes)
.apply(env.lookupVariable(ParserSymbols.Controls)
.crossCons(Compound.nil),null,globals)
)).forceAllSolutions();
// forceAllSolutions makes ControlsNewRef defined before the lookup below; without it, ValInArray
// could read an unset variable.
;
// Indexes ControlsNewRef with the TIndex value that MatchIndexArgs bound.
return env.lookupVariable(ParserSymbols.ValInArray)
.apply(
env.lookupVariable(ParserSymbols.ControlsNewRef)
.crossCons(
env.lookupVariable(ParserSymbols.TIndex)
.crossCons(Compound.nil))
,null,globals);
}
#endregion

#region MatchDotWithTypeArgs>>?
//MatchDotWithTypeArgs
public Flowable MatchDotWithTypeArgs(Compound exp,
              Environment env,
                Globals globals)
{
Frame cframe = PairFrame.nil;
// Exactly one argument is required, and the matching starts from an empty frame.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
return MatchDotWithType
(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchDotWithType>>?
//MatchDotWithType
public Flowable MatchDotWithType(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Unwraps a DotWithType form, which must then hold a single IdType form whose only element equals
// ControlsName.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.DotWithType))!=null)
{
return MatchDotWithTypeSingle
(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchDotWithTypeSingle>>?
//MatchDotWithTypeSingle
public Flowable MatchDotWithTypeSingle(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// The DotWithType form must contain exactly one element.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
return MatchIdType
(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchIdType>>?
//MatchIdType
public Flowable MatchIdType(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Once the IdType head matches, its arguments are checked against the controls name.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.IdType))!=null)
{
return MatchControlsId
(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchControlsId>>?
//MatchControlsId
public Flowable MatchControlsId(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Succeeds without adding bindings only for a one-element list whose element equals ControlsName;
// any other name fails.
if(exp!=Compound.nil && exp.cdr==Compound.nil &&
 exp.car.equalp(ControlNameTable.ControlsName))
{
return cframe;
}
return KStream.theEmptyStream;
}
#endregion

#region EvalWithExpressionHead>>?
//EvalWithExpressionHead
public Flowable EvalWithExpressionHead(
              Environment env,
                Globals globals)
{
// Calls GetFirstElementFromWithExpressionStack with no arguments and returns whatever it yields.
return env.lookupVariable(ParserSymbols.GetFirstElementFromWithExpressionStack)
.apply(Compound.nil,
null,globals);
}
#endregion

#region MatchDotTypeArgs>>?
//MatchDotTypeArgs
public Flowable MatchDotTypeArgs(Compound exp,
              Environment env,
                Globals globals)
{
Frame cframe = PairFrame.nil;
// Exactly one argument is required, and binding starts from an empty frame.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
return MatchDotType
(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region MatchDotType>>?
//MatchDotType
public Flowable MatchDotType(Sexp exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Arguments of a DotType form go on to BindFormAndCtrls.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ParserSymbols.DotType))!=null)
{
return BindFormAndCtrls
(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

#region BindFormAndCtrls>>?
//BindFormAndCtrls
public Flowable BindFormAndCtrls(Compound exp,
                                 Frame cframe,
              Environment env,
                Globals globals)
{
// Exactly two arguments are required: the first is bound as Form and the second as Ctrls. Any
// other count fails with no bindings.
if(exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(
ParserSymbols.Form,(Flowable)exp.car))
;
exp=exp.cdr;
cframe = cframe.addBinding(new Binding(
ParserSymbols.Ctrls,(Flowable)exp.car))
;
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
#endregion

#region EvalForm>>?
//EvalForm
public Flowable EvalForm(
              Environment env,
                Globals globals)
{
// Returns the value that BindFormAndCtrls bound as Form.
return env.lookupVariable(ParserSymbols.Form);
}
#endregion

#region MatchFormArgs>>?
//MatchFormArgs
public Flowable MatchFormArgs(Compound exp,
              Environment env,
                Globals globals)
{
Frame cframe = PairFrame.nil;
// A single argument is passed to m225298 with an empty frame; any other count fails.
if(exp!=Compound.nil && exp.cdr==Compound.nil)
{
return m225298
(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
#endregion

}
#endregion
//--------------------dumpfunc-end--------------------
#endregion
}
