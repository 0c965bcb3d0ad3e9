/*
 * Implements three rule bodies as one ClosureAtom subclass over the Kablok s-expression runtime.
 * apply uses closureid to pick the EvalDimDeclaration, EvalArrayFieldDeclaration or
 * EvalRedimStatement body, binds the call's arguments into a frame, and runs the body in the
 * captured environment adjoined with that frame. Each body reads, defines and sets variables in
 * that environment, calls functions looked up there, and forces each statement's stream with
 * forceAllSolutions so side effects happen in statement order. The many small Match and Bind
 * methods are pattern matchers: each returns a Frame on success or KStream.theEmptyStream on
 * failure. Alternatives and continuations are deferred in GenericPromise and
 * GenericInternalFunction objects and resumed through call by label number, and boolean "or"
 * chains are built with flatmap callbacks that throw when a condition is still symbolic.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq{
/// <summary>
/// One class serves three rule bodies, told apart by closureid rather than by subclass; getcopy
/// keeps the id when the closure is rebound to another environment.
/// </summary>
[System.Serializable]
public class RuleClosure6:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Selects the rule body in apply: 2 runs EvalDimDeclaration, 1 runs EvalArrayFieldDeclaration and
/// 0 runs EvalRedimStatement. Any other value reaches no case in apply's switch.
/// </summary>
public int closureid=0;
/// <summary>
/// Stores the id; the environment goes to the ClosureAtom base as this.env, which apply later
/// extends with the argument frame. The globals parameter is not stored, which is why getcopy can
/// pass null for it.
/// </summary>
public RuleClosure6(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):
base(env)
{
closureid=cid;
}

/// <summary>
/// Matches the call arguments for the body chosen by closureid, then runs that body in this.env
/// adjoined with the resulting frame. When the arguments do not match, the outcome depends on exp:
/// the CallXOperator symbol object yields the empty stream, any other SymbolAtom is returned
/// unchanged, and anything else raises OutOfTheLanguageException.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bool check=true;
// An id with no case leaves bindingAttempt null; null is not reference-equal to theEmptyStream, so
// the fallback below is skipped and null is returned.
switch(closureid)
{
// Body 2 takes no arguments: it runs only when args is the Compound.nil instance itself, compared
// by reference rather than by content.
case 2:
check = !System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!check)
{
// With no arguments there is nothing to bind, so the empty PairFrame.nil serves as the binding
// result, and its head, cast to Frame, is adjoined the same way the other two cases adjoin their
// frames.
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
retVal=EvalDimDeclaration(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead())),globals);
}
else
{
// Any argument at all makes body 2 fail; the empty stream set here is what sends control into the
// shared failure path after the switch.
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
// Body 1: BindModifiers returns either a frame binding Modifiers to the first argument or the
// empty stream, and only a non-empty result runs EvalArrayFieldDeclaration.
case 1:
bindingAttempt=BindModifiers(args,this.env,globals);
check = !System.Object.ReferenceEquals(bindingAttempt,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (check)
{
retVal=EvalArrayFieldDeclaration(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead())),globals);
}
break;
// Body 0: BindRedimArguments accepts an argument list of length two, binding Preserve and
// ArraySize in that order, before EvalRedimStatement runs.
case 0:
bindingAttempt=BindRedimArguments(args,this.env,globals);
check = !System.Object.ReferenceEquals(bindingAttempt,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (check)
{
retVal=EvalRedimStatement(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead())),globals);
}
break;
}
// Re-tested after the switch so all three cases share one failure path; when a body ran, retVal
// already holds its result and is returned as is.
check = !System.Object.ReferenceEquals(bindingAttempt,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!check)
{
// Reference comparison: only the exact CallXOperator symbol object is answered with the empty
// stream, the same failure value the matchers in this class return.
check = !System.Object.ReferenceEquals(exp,UpgradeSymbols.CallXOperator);
if (!check)
{
retVal =Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
else
{
// A non-matching call whose exp is some other symbol evaluates to that symbol itself.
check = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!check)
{
retVal =exp ;
}
else
{
// Non-symbol expressions that match no body abort evaluation with OutOfTheLanguageException
// carrying exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return retVal;
}

/// <summary>
/// Rebinds the same rule body to a new environment. Passing null for globals is harmless because
/// the constructor ignores that parameter.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new RuleClosure6(closureid,env,null);
}


/// <summary>
/// Resumes deferred work built by this class. Each GenericInternalFunction and GenericPromise
/// created here carries this closure, a label and extra values; the label selects the method below
/// and state holds those extra values in the order they were passed. For flatmap callbacks arg is
/// the stream element: labels 16, 10 and 6 receive a Frame there, while 19, 18, 14, 12, 9, 8, 3 and
/// 1 receive a condition value.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
// A new deferred step needs an unused label, its values passed in the order they are cast here,
// and a matching case; a label with no case returns null.
switch(label)
{
case 19:
retVal=CheckRedimCandidate(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 18:
retVal=PassUnlessFalse18(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 17:
// Label 17 resumes MatchOpenSuffix one element past the tail where the last match succeeded,
// starting again from the frame saved before the SymbolS binding, so later split points are tried
// lazily.
retVal=MatchOpenSuffix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
case 16:
// Label 16 receives each frame produced by MatchTypeOrTypeDot and adds the SymbolT binding for the
// whole type expression captured in state[0].
retVal=BindTypeSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
case 15:
retVal=MatchTypeDotAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 14:
retVal=CheckNewRules14(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 13:
retVal=MatchBoundIssueTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 12:
retVal=PassUnlessFalse12(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 11:
retVal=MatchTypeDotCommonDialogAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 10:
// Label 10 continues a type-dot match: state[0] is the list after the first identifier, checked
// against the frame that the first identifier's match produced.
retVal=MatchCommonDialogIdRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
case 9:
retVal=CheckZeroBasedRanges(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 8:
retVal=PassUnlessFalse8(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 7:
// Label 7 is MatchRangesPrefix's retry point, resuming one element past the last success from the
// saved frame, in the same way label 17 serves MatchOpenSuffix.
retVal=MatchRangesPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
case 6:
// Label 6 binds the ranges that follow a matched range item, held in state[0], into the frame arg.
retVal=MatchRangesRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
case 5:
retVal=MatchOneBound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 4:
retVal=MatchUnsupportedBoundsTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 3:
retVal=CheckNewRules3(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 2:
retVal=MatchStatsBoundsTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
case 1:
retVal=PassUnlessFalse1(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
break;
case 0:
retVal=MatchObjectAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
break;
}
return retVal;
}


/// <summary>
/// Body 2. Its forced statements run in this order: SetInfo; StartVariable on ReportManager with
/// OriginalName; ActivateFreeComObjRules on ArrayName, only when IsFeatureOn reports
/// SwFeatureFreeComObjects as on and ChecksIfActivexNotStructNorEnum accepts TypeSymbol; the
/// common-dialog and unknown-type logging; defining ResultSymbol; and EndEntity on ReportManager.
/// The result is read back from ResultSymbol after EndEntity, so StartVariable and EndEntity
/// bracket every log call made here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDimDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.SetInfo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.StartVariable,env.lookupVariable(UpgradeSymbols.ReportManager)).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsFeatureOn,env.lookupVariable(UpgradeSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(UpgradeSymbols.SwFeatureFreeComObjects).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(env.lookupVariable(UpgradeSymbols.ChecksIfActivexNotStructNorEnum).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(env.lookupVariable(UpgradeSymbols.ActivateFreeComObjRules).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
// Logs only when the queried type's complete name equals VirtualOpenFileDialogName; otherwise it
// yields Compound.nil and nothing is logged. The statement after it calls LogObjectTypeNotUpgraded
// only when SymbolTableMap's IsUnknownType is non-false for TypeSymbol.
LogVirtualCommonDialog(env,globals).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsUnknownType,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):LogObjectTypeNotUpgraded(env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRedim).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,env,globals))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(UpgradeSymbols.RedimArray).apply(GetRedimArgument(env,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals):env.lookupVariable(UpgradeSymbols.DeclareDim).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.EndEntity,env.lookupVariable(UpgradeSymbols.ReportManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
// ResultSymbol holds either RedimArray applied to GetRedimArgument's value and ArraySize, or
// DeclareDim with no arguments. The label 19 flatmap makes the test an "or": DeclareDim is chosen
// when IsEmptySegment on IsRedim is non-false, or else when IsVarNotDefined is non-false and
// neither ProcessingTypeDecl nor ProcessingTypeDeclInitialization is; RedimArray runs in every
// other case.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.ResultSymbol);
}

/// <summary>
/// Label 19 callback, the second operand of an "or": a non-false IsEmptySegment result passes
/// straight through, while FALSE is replaced by the and-chain of IsVarNotDefined, not
/// ProcessingTypeDecl and not ProcessingTypeDeclInitialization, whose result is checked again by
/// label 18.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRedimCandidate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
// A value that is still symbolic cannot be compared with FALSE, so evaluation stops with an
// UnknownErrorException instead of picking a branch.
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
// Each nested conditional short-circuits: IsVarNotDefined is called first and, if it returns
// FALSE, neither Processing flag is read. A non-false flag turns into FALSE and a FALSE flag into
// TRUE, acting as a logical not.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.IsVarNotDefined).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))?(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclInitialization).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))):(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)):(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,env,globals)));
}
else
{
// Any non-false value settles the "or" at once, so IsVarNotDefined is not called in that case.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}

/// <summary>
/// Label 18: after the same symbolic check it returns its argument, since the FALSE branch returns
/// the FALSE object that the argument already is. Its effect is to reject an and-chain result that
/// is still symbolic.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassUnlessFalse18(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}

/// <summary>
/// Supplies RedimArray's first argument: takes the head of SegmentFirst applied to the IsRedim
/// value, matches it as a RedimMarker compound, and returns the value its argument was bound to as
/// SymbolP.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetRedimArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsRedim).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A frame means the RedimMarker pattern matched; its head is adjoined so SymbolP can be looked up
// like any other variable.
if (!System.Object.ReferenceEquals((bindingAttempt=MatchRedimMarker(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SymbolP));
}
else
{
// Any other shape is an error, not a fallback: OutOfTheLanguageException is raised carrying
// VbLiteralAtoms.MatchCaseFlag rather than the offending expression.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VbLiteralAtoms.MatchCaseFlag)));
}
}

/// <summary>
/// Matches a compound headed by UpgradeSymbols.RedimMarker. A null from
/// WfeHelper.wfeFunctorCheckExpression counts as no match; otherwise the result is cast to Compound
/// and its cdr, the argument list, goes to BindRedimMarkerArg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.RedimMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRedimMarkerArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// On its success branch adds the SymbolP binding to the incoming frame and returns that frame; the
/// other branch returns the empty stream. GetRedimArgument reads SymbolP back after adjoining the
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRedimMarkerArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
// The first element of the argument list, cast to Flowable, becomes the value of SymbolP.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolP,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Formats TypeSymbol with FormatExpression's GetExpr into MsgTypeName, then logs
/// LogmObjNotUpgraded with that text and the IdsObject string resource, but only when the formatted
/// value is a StringAtom; otherwise it returns Compound.nil and logs nothing. EvalDimDeclaration
/// calls it only when SymbolTableMap reports TypeSymbol as an unknown type.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogObjectTypeNotUpgraded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.MsgTypeName,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr,env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))))).forceAllSolutions();
// MsgTypeName must be defined before IsMsgTypeNameString runs, because that test reads it from env
// instead of taking it as a parameter.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsMsgTypeNameString(env,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmObjNotUpgraded).crossCons(env.lookupVariable(UpgradeSymbols.MsgTypeName).crossCons(env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsObject).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)));
}

/// <summary>
/// Returns TRUE when MsgTypeName's head is a StringAtom and FALSE otherwise; the frame produced on
/// a match is dropped because only success matters here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMsgTypeNameString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.MsgTypeName))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchMsgTypeString(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Converts a StringAtom into its character list for matching; any other value gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsgTypeString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchMsgTypeChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Passes the character list twice, once as the current position and once as the segment's start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsgTypeChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindMsgTypeSegment(exp,exp,cframe,env,globals));
}
/// <summary>
/// Binds SymbolS to a segment covering the whole list, from exp to Compound.nil, and returns the
/// frame without any further test, so every character list matches; IsMsgTypeNameString therefore
/// only tests that the value is a StringAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMsgTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolS,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}
/// <summary>
/// Gets the queried type's complete name from GetQueriedTypeName and, when it equals
/// VirtualOpenFileDialogName, logs the common-dialog message. Any other name, including the
/// Compound.nil returned when no type query matches, yields Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogVirtualCommonDialog(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(GetQueriedTypeName(env,globals))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The match starts from PairFrame.nil and binds nothing; its head is still adjoined, as in the
// other matchers, before LogCommonDialogControl runs.
if (!System.Object.ReferenceEquals((bindingAttempt=MatchVirtualOpenFileDialog(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(LogCommonDialogControl(env,globals));
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
}
}

/// <summary>
/// Defines OrigVarName from GetOriginalVarName, then calls LogEwi with LogmCommonDialogControl
/// followed by a one-element list holding the OrigArrayName value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogCommonDialogControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.OrigVarName,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(GetOriginalVarName(env,globals))))).forceAllSolutions();
// The forced defineVariable above makes GetOriginalVarName run before LogEwi is looked up and
// called.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmCommonDialogControl).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.OrigArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals));
}
/// <summary>
/// When VarName is a string whose characters end with LetterO, LetterP, LetterE, LetterN,
/// MatchOpenSuffix binds SymbolS to the characters before them and StringKeyword rebuilds those
/// into the result. Any other VarName, string or not, is returned unchanged. If the string consists
/// of exactly those four letters, SymbolS covers no characters.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetOriginalVarName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.VarName))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Only the first solution matters: its head is adjoined, and any further split points left in the
// label 17 promise are not asked for.
if (!System.Object.ReferenceEquals((bindingAttempt=MatchVarNameString(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
// crossAppend, unlike crossCons, adds the elements of the SymbolS segment to the argument list, so
// StringKeyword receives the prefix characters themselves.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.StringKeyword).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SymbolS)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
}
else
{
// The adjoin here adds no bindings; VarName is read and returned as it was.
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.VarName));
}
}

/// <summary>
/// Converts a StringAtom into its character list for MatchOpenSuffix; any other value gives the
/// empty stream, which makes GetOriginalVarName keep VarName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchVarNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Passes the character list twice, as the current position and as the start of the SymbolS
/// segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchOpenSuffix(exp,exp,cframe,env,globals));
}
/// <summary>
/// Segment search: binds SymbolS to a segment that starts at iseg and ends at the current position,
/// then walks exp forward one element at a time until MatchOpenLetters accepts the remaining tail.
/// The first success is returned interleaved with a label 17 promise that restarts the search one
/// element further on from framebackup, the frame before SymbolS was added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
// The segment object is put into the binding once and then moved by setEnd as exp advances; at the
// start, with exp equal to iseg, it covers no elements.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolS,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));
// Example: for a seven-character list, the positions with 7, 6 and 5 remaining characters fail the
// length test; at 4 remaining, if they are LetterO, LetterP, LetterE and LetterN, the frame is
// returned with SymbolS covering the first three characters.
while(!(System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
if	(!System.Object.ReferenceEquals((bindingAttempt=
MatchOpenLetters(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// interleave merges this solution with any later ones produced by the promise; the callers in this
// class read only the head.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,17,exp,iseg,framebackup,env,globals)));
}
else
{
// No match at this position: step exp one element and move the segment's end to the new position.
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
segment.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp));
}
}
// Reached with exp at Compound.nil after every position failed; this last attempt tests the empty
// tail.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchOpenLetters(exp,cframe,env,globals));
}
/// <summary>
/// Accepts exp only when it has exactly four elements that equal, by equalp and in order, LetterO,
/// LetterP, LetterE and LetterN. On success the incoming frame is returned unchanged, since this
/// pattern binds nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenLetters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !(exp.Length()==4);
if (!check)
{
check = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterO));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
check = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterP));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
check = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterE));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
check = exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterN));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
}
}
}
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Compares the whole expression with VirtualOpenFileDialogName by equalp; a match returns the
/// given frame with no new bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVirtualOpenFileDialog(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.VirtualOpenFileDialogName)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Takes the head of SegmentFirst applied to IsTypeQuery, matches it as either a TypeMarker or a
/// TypeDotMarker compound, and asks SymbolTableMap's GetCompleteName for the complete name of the
/// whole matched expression, bound as SymbolT. No match gives Compound.nil, which
/// LogVirtualCommonDialog then compares with the dialog name.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetQueriedTypeName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchTypeQuery(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
// SymbolT holds the whole type expression, not just its arguments, so GetCompleteName sees the
// marker form as it was written.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.SymbolT).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
}
}

/// <summary>
/// Tries both type forms through MatchTypeOrTypeDot and, through the label 16 callback, adds
/// SymbolT bound to the original exp on each resulting frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchTypeOrTypeDot(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,exp,env,globals)));
}
/// <summary>
/// Label 16 target: binds SymbolT to the whole type expression and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolT,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
/// <summary>
/// Alternation: the TypeMarker form is tried now and the TypeDotMarker form is deferred in a label
/// 15 promise, so the second alternative starts from the frame as it was received.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOrTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchTypeMarker(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,15,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 15 target and the second alternative of MatchTypeOrTypeDot.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchTypeDotMarker(exp,cframe,env,globals));
}
/// <summary>
/// Matches a TypeDotMarker compound and passes its argument list on; a null from
/// wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeDotMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Passes the argument list twice, as the segment's start and as the current position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindTypeDotSegment(exp,exp,cframe,env,globals));
}
/// <summary>
/// Binds SymbolS to a segment holding all the TypeDotMarker arguments, from exp to the end of the
/// list; no check is made, so any argument list is accepted, including an empty one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolS,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}
/// <summary>
/// Matches a TypeMarker compound and hands its argument list to BindTypeMarkerArg, which binds
/// SymbolX on its success branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindTypeMarkerArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on the argument list's shape from exp and exp.cdr; on the success branch the first
/// element is bound as SymbolX and the extended frame is returned, otherwise the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeMarkerArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Builds the body-1 frame from a new PairFrame.nil: on its success branch Modifiers is bound to
/// the first argument; otherwise the empty stream makes apply take its failure path.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Modifiers,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Body 1. Sets TargetName to ArrayName and ParserRename to nil, applies a rename when IsRenamed is
/// non-false, adds the common-dialog companion variables and the bound analysis when their tests
/// pass, registers ArrayName in SymbolTableMap with AddGlobalVar, then records a renaming entry.
/// TargetName and ParserRename are defined first because ApplyRenaming changes them with
/// setVariable. The result comes from ActivexComponentsManager: AddGlobalVar when IsGlobalVar
/// accepts Modifiers, TRUE otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArrayFieldDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.TargetName,env.lookupVariable(UpgradeSymbols.ArrayName))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ParserRename,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.IsRenamed).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(ApplyRenaming(env,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsCommonDialogType(env,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(AddCommonDialogVariables(env,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SupportTypingAssessment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(AnalyzeArrayBounds(env,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Context,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword,env.lookupVariable(UpgradeSymbols.RenamingTable)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.Key,env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ExtensibilityRename,env.lookupVariable(UpgradeSymbols.ExtensibilityRemaining).apply(env.lookupVariable(UpgradeSymbols.Context).crossCons(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddRenaming,env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(env.lookupVariable(UpgradeSymbols.Context).crossCons(env.lookupVariable(UpgradeSymbols.Key).crossCons(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(env.lookupVariable(UpgradeSymbols.ParserRename).crossCons(env.lookupVariable(UpgradeSymbols.ExtensibilityRename).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals))).forceAllSolutions();
// GetNameAndType receives VbLiteralAtoms.NullCompound05, created on first use as a one-element
// list holding VbLiteralAtoms.EmptyString and kept in that static field for later calls. Earlier
// in the method, AddGlobalVar got ArrayName, ArrayMarker over the reduced TypeSymbol plus the
// ArraySize elements, Modifiers and TRUE; Key was CurrentModuleName, DotAtom and ArrayName joined
// by StringAppend; and AddRenaming got Context, Key, ArrayName, ParserRename and
// ExtensibilityRename in that order.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsGlobalVar,env.lookupVariable(UpgradeSymbols.ActivexComponentsManager)).apply(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.ActivexComponentsManager)).apply(env.lookupVariable(UpgradeSymbols.GetNameAndType).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound05)!=null)?VbLiteralAtoms.NullCompound05:(VbLiteralAtoms.NullCompound05=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.EmptyString),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
}
/// <summary>
/// Runs IdxAnalize over the ArraySize elements, then records an element-declaration stat of
/// NonZeroBaseArrayDeclarationType tagged with DimKeyword when HasLowerBoundIssue or NewRules is
/// non-false. With neither it returns TRUE and records nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AnalyzeArrayBounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(env.lookupVariable(UpgradeSymbols.IdxAnalize).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
// IdxAnalize has been forced before HasLowerBoundIssue reads NegBounds. The label 14 callback
// turns that result into an "or" with NewRules; the stats entry gets ArrayName's local fully
// qualified name from CodeStats, an empty list, the declaration type and the keyword, in that
// order.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)HasLowerBoundIssue(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,env,globals))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddElementDeclarationStats,env.lookupVariable(UpgradeSymbols.CodeStats)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetLocalFullyQualifiedName,env.lookupVariable(UpgradeSymbols.CodeStats)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.NonZeroBaseArrayDeclarationType,env.lookupVariable(UpgradeSymbols.CodeStats))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.DimKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals)));
}
/// <summary>
/// TRUE when the head of NegBounds equals OneValue or TwoValue by equalp, FALSE otherwise; the
/// frame from the match is not used.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasLowerBoundIssue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NegBounds))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchBoundIssue(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Tries OneValue now and TwoValue through a label 13 promise, both from the same starting frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundIssue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchBoundIssueOne(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,13,exp,framebackup,env,globals)));
}
/// <summary>
/// Second alternative, label 13: matches TwoValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundIssueTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.TwoValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// First alternative: matches OneValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundIssueOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OneValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Label 14, an "or" step: FALSE from HasLowerBoundIssue is replaced by NewRules, passed through
/// label 12 so a symbolic NewRules is rejected; any other value is kept. Example:
/// HasLowerBoundIssue FALSE and NewRules TRUE give TRUE, so AnalyzeArrayBounds records the stats
/// entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNewRules14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
// NewRules is read from env when this callback runs, not when the flatmap was set up.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NewRules).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,env,globals)));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}
/// <summary>
/// Label 12: returns its argument once it is known not to be symbolic.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassUnlessFalse12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}
/// <summary>
/// TRUE when TypeSymbol's head matches either common-dialog type pattern, FALSE otherwise;
/// EvalArrayFieldDeclaration uses it to decide whether to add the companion variables.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsCommonDialogType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.TypeSymbol))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchCommonDialogType(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Alternation like MatchTypeOrTypeDot: the plain TypeMarker form first, the TypeDotMarker form
/// through a label 11 promise from the unchanged frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommonDialogType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchTypeCommonDialog(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 11 target and the second alternative of MatchCommonDialogType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotCommonDialogAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchTypeDotCommonDialog(exp,cframe,env,globals));
}
/// <summary>
/// Accepts a TypeDotMarker compound and checks its argument list element by element; a null from
/// wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotCommonDialog(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeDotMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchTypeDotCommonDialogArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// An empty argument list fails. Otherwise the first identifier is checked against MsComDlgName
/// through MatchMsComDlgId, and each frame from that check continues with the rest of the list
/// through label 10.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotCommonDialogArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchMsComDlgId(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,exp.cdr,env,globals)));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Label 10: decides on the shape of what follows the first identifier and, on its success branch,
/// checks the first of those elements with MatchCommonDialogId; nothing is bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommonDialogIdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchCommonDialogId(exp.car,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Matches an IdMarker compound and checks its argument list against CommonDialogName; a null from
/// wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommonDialogId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.IdMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchCommonDialogIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on an IdMarker's argument list from its length and an equalp comparison of its first
/// element with CommonDialogName, returning the frame unchanged or the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommonDialogIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||((!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.CommonDialogName)))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Matches an IdMarker compound and checks its argument list against MsComDlgName; used for the
/// first identifier of the type-dot form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComDlgId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.IdMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchMsComDlgIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on the argument list from its length and an equalp comparison of its first element with
/// MsComDlgName, returning the frame unchanged or the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComDlgIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||((!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.MsComDlgName)))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Matches a plain TypeMarker compound and checks its argument list against CommonDialogName; the
/// first alternative tried by MatchCommonDialogType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCommonDialog(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.TypeMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchTypeCommonDialogArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on the TypeMarker argument list from its length and an equalp comparison with
/// CommonDialogName; no variable is bound either way.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCommonDialogArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||((!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.CommonDialogName)))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Adds five companion globals to SymbolTableMap for ArrayName, saved as FinalVarName. Each name is
/// FinalVarName joined by StringAppend with OpenName, SaveName, FontName, ColorName or PrintName,
/// and each type is ArrayMarker over the reduced TypeMarker of the matching dialog name plus the
/// ArraySize elements, followed by Modifiers and TRUE as in ArrayName's own registration. The
/// dialog-name lists are created lazily in NullCompound10 down to NullCompound06 and reused
/// afterward.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCommonDialogVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.FinalVarName,env.lookupVariable(UpgradeSymbols.ArrayName))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OpenName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound10)!=null)?VbLiteralAtoms.NullCompound10:(VbLiteralAtoms.NullCompound10=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OpenFileDialogName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.SaveName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound09)!=null)?VbLiteralAtoms.NullCompound09:(VbLiteralAtoms.NullCompound09=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.SaveFileDialogName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.FontName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound08)!=null)?VbLiteralAtoms.NullCompound08:(VbLiteralAtoms.NullCompound08=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.FontDialogName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.ColorName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound07)!=null)?VbLiteralAtoms.NullCompound07:(VbLiteralAtoms.NullCompound07=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.ColorDialogName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))).forceAllSolutions();
// The fifth registration, for PrintName with PrintDialogName's type, is the method's result; the
// other four are forced and their results discarded.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.FinalVarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.PrintName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound06)!=null)?VbLiteralAtoms.NullCompound06:(VbLiteralAtoms.NullCompound06=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.PrintDialogName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals));
}
/// <summary>
/// Replaces TargetName with the result of RenamesToName and copies it into ParserRename, so the
/// later AddRenaming call in EvalArrayFieldDeclaration receives that name instead of nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRenaming(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Forced before the next statement so ParserRename reads the updated TargetName.
env.setVariable(UpgradeSymbols.TargetName,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.RenamesToName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
// Returns the result of the setVariable call; EvalArrayFieldDeclaration forces it and does not use
// its value.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(UpgradeSymbols.ParserRename,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.TargetName)))));
}
/// <summary>
/// Body-0 argument match on a new frame: a list of length two binds its first element as Preserve
/// and its second as ArraySize; any other length gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRedimArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Preserve,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArraySize,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Body 0, in order: notifies SymbolTableMap of OriginalName's type; prefixes WarningMsg with
/// PreserveKeyword when Preserve is non-false; changes a VbUserType PrevType to an interface; logs
/// types-not-supported when SegmentLength of ArraySize is GreaterOrEqual to ArrayRankFlag; logs a
/// variant ReDim; handles lower-bound logging or stats by ApplyCodeImprovements; then defines
/// NewType, the array references and PreserveSeg. IsConvertingSharedFilesBridgeElement is saved in
/// a temporary, set to TRUE around the ToRes call that builds NewArrayRef, then restored.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRedimStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.NotifyVariable,env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsInconsistentPrevType(env,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.PrevType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(env.lookupVariable(UpgradeSymbols.IsRedim).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)):(env.lookupVariable(UpgradeSymbols.PrevType)))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.Preserve)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(UpgradeSymbols.WarningMsg,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.PreserveKeyword).crossCons(env.lookupVariable(UpgradeSymbols.WarningMsg).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsVbUserType(env,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ChangeToInterface,env.lookupVariable(UpgradeSymbols.PrevType)).apply(((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.NullCompound11)!=null)?VbLiteralAtoms.NullCompound11:(VbLiteralAtoms.NullCompound11=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.GreaterOrEqual).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.ArrayRankFlag).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmTypesNotSupported).crossCons(env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsTypesNotSupportedArrays).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.WithoutType)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsObjectOrVariantType(env,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.IsArray).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.OriginalName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(LogRedimOfVariant(env,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.ApplyCodeImprovements)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)HasUnsupportedBounds(env,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.NewRules)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmNotNewRulesArrays).crossCons(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(env.lookupVariable(UpgradeSymbols.GetLowerBounds).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.GetLowerBounds).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))):(LogUnsupportedBounds(env,globals))):(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.SupportTypingAssessment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)HasStatsBounds(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,env,globals))):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddElementDeclarationStats,env.lookupVariable(UpgradeSymbols.CodeStats)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetLocalFullyQualifiedName,env.lookupVariable(UpgradeSymbols.CodeStats)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.NonZeroBaseArrayDeclarationType,env.lookupVariable(UpgradeSymbols.CodeStats))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.ReDimKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.NewType,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.GetInnerType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.OriginalArrayRef,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(UpgradeSymbols.ArrayName):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.TempIsConvertingSharedFilesBridgeElement,env.lookupVariable(UpgradeSymbols.IsConvertingSharedFilesBridgeElement)))).forceAllSolutions();
(env.setVariable(UpgradeSymbols.IsConvertingSharedFilesBridgeElement,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.NewArrayRef,env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.OriginalArrayRef).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
(env.setVariable(UpgradeSymbols.IsConvertingSharedFilesBridgeElement,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.TempIsConvertingSharedFilesBridgeElement)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.PreserveSeg,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Preserve).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(env.lookupVariable(UpgradeSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)):(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.VbPreserve).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))))))).forceAllSolutions();
// Calls EvalRedimArrayCandidate with OriginalArrayRef; VbRedimArray built from the PreserveSeg
// elements, NewArrayRef and ArrayKeyword over DimensionsKeyword over the Ranges elements; the "or"
// of IsInconsistentDimensions and HasNonZeroBasedRange through label 9; and ToRes of NewType.
// OriginalArrayRef is ArrayName itself unless IsString accepts it, in which case it is wrapped by
// IdMarker. PreserveSeg comes from Segment with no arguments, or with VbPreserve's result when
// Preserve is non-false.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.EvalRedimArrayCandidate).apply(env.lookupVariable(UpgradeSymbols.OriginalArrayRef).crossCons(env.lookupVariable(UpgradeSymbols.VbRedimArray).apply(env.lookupVariable(UpgradeSymbols.PreserveSeg).crossAppend(env.lookupVariable(UpgradeSymbols.NewArrayRef).crossCons(env.lookupVariable(UpgradeSymbols.ArrayKeyword).apply(env.lookupVariable(UpgradeSymbols.DimensionsKeyword).apply(env.lookupVariable(UpgradeSymbols.Ranges).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsInconsistentDimensions(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,env,globals))).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.NewType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals));
}
/// <summary>
/// TRUE when PrevType's head matches the ArrayInconsistentDimensions pattern, FALSE otherwise; it
/// is the first operand of the "or" that forms EvalRedimArrayCandidate's third argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInconsistentDimensions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.PrevType))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchInconsistentDimensions(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Matches an ArrayInconsistentDimensions compound; a null from wfeFunctorCheckExpression counts as
/// no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.ArrayInconsistentDimensions))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchInconsistentDimensionsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on the argument list's length alone, from exp and exp.cdr, and binds nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentDimensionsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Label 9, the "or" step for EvalRedimArrayCandidate's third argument: a non-false
/// IsInconsistentDimensions result is kept, while FALSE is replaced by HasNonZeroBasedRange, passed
/// through label 8 so a symbolic answer throws.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckZeroBasedRanges(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
retVal=HasNonZeroBasedRange(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,env,globals));
}
else
{
retVal=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)retVal;
}

/// <summary>
/// TRUE when the Ranges value is a SegmentAtom holding at least one VbToKeyword range with two
/// bounds whose lower bound is neither ZeroValue nor OneValue; FALSE when no range qualifies or
/// Ranges is not a segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasNonZeroBasedRange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Ranges))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchRangesSegment(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Only a SegmentAtom is searched; its segmentValue list is matched from the start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRangesList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Passes the range list twice, as the current position and as the start of the Symbol1 segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangesList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRangesPrefix(exp,exp,cframe,env,globals));
}
/// <summary>
/// Segment search over the range list, like MatchOpenSuffix: Symbol1 covers the ranges before the
/// current position and MatchRangeItem is tried at each position. Example: for (VbToKeyword
/// ZeroValue u1) (VbToKeyword L u2), with L neither ZeroValue nor OneValue, position one fails and
/// position two succeeds, leaving Symbol1 over the first range and Symbol2 over the empty rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangesPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));
while(!(System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
if	(!System.Object.ReferenceEquals((bindingAttempt=
MatchRangeItem(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// Later positions are explored lazily through the label 7 promise; HasNonZeroBasedRange only
// checks that this result is not the empty stream.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,exp,iseg,framebackup,env,globals)));
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
segment.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp));
}
}
// Reached at the end of the list, where MatchRangeItem's nil test returns the empty stream.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRangeItem(exp,cframe,env,globals));
}
/// <summary>
/// Matches the range at the current position and, through label 6, binds the ranges after it as
/// Symbol2 on each resulting frame; an empty tail fails at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangeItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchVbToRange(exp.car,cframe,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,exp.cdr,env,globals)));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Passes the remaining ranges twice, as the segment's start and its current position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRangesRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRangesRest(exp,exp,cframe,env,globals));
}
/// <summary>
/// Binds Symbol2 to a segment from exp to the end of the list; any remainder, including none, is
/// accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangesRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2,
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}
/// <summary>
/// Matches a VbToKeyword compound and passes its argument list on; a null from
/// wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbToRange(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.VbToKeyword))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchVbToRangeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Returns the frame unchanged only when there are exactly two elements and MatchZeroOrOneBound's
/// result for the first is the empty stream; a first bound matched as ZeroValue or OneValue gives
/// the empty stream. Example: (ZeroValue u) fails, while (L u) with L equal to neither succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbToRangeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !(exp.Length()==2);
if (!check)
{
check = System.Object.ReferenceEquals(MatchZeroOrOneBound(exp.car,cframe,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
else
{
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Alternation: ZeroValue is tried now and OneValue through the label 5 promise, starting from
/// framebackup.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroOrOneBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchZeroBound(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 5 target: matches OneValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OneValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// First alternative: matches ZeroValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroBound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.ZeroValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Label 8: returns its argument once it is known not to be symbolic, ending the
/// IsInconsistentDimensions/HasNonZeroBasedRange "or".
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassUnlessFalse8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}
/// <summary>
/// TRUE when the head of NegBounds equals OneValue or TwoValue. With ApplyCodeImprovements FALSE,
/// TRUE leads to LogUnsupportedBounds; FALSE leads to a LogmNotNewRulesArrays entry with ArrayName
/// and the results of GetLowerBounds with FALSE and with TRUE over the ArraySize elements, but only
/// when NewRules is non-false.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasUnsupportedBounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NegBounds))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchUnsupportedBounds(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// OneValue first, TwoValue through the label 4 promise from the unchanged frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedBounds(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchUnsupportedBoundsOne(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 4 target: matches TwoValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedBoundsTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.TwoValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// First alternative: matches OneValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedBoundsOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OneValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Chooses the message from NegBounds, testing OneValue first: OneValue logs LogmTypesNotSupported
/// with the IdsArraysUpperBounds resource and TwoValue with IdsArraysLowerBounds. Any other value
/// raises OutOfTheLanguageException carrying MatchCaseFlag.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogUnsupportedBounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NegBounds))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Both matches start from PairFrame.nil and bind nothing; the adjoin happens before LogEwi is
// looked up.
if (!System.Object.ReferenceEquals((bindingAttempt=MatchBoundsOne(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmTypesNotSupported).crossCons(env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsArraysUpperBounds).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
}
else
{
if (!System.Object.ReferenceEquals((bindingAttempt=MatchBoundsTwo(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
env=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindingAttempt.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmTypesNotSupported).crossCons(env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsArraysLowerBounds).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
}
else
{
// When neither value matches, evaluation ends with an exception instead of logging nothing.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VbLiteralAtoms.MatchCaseFlag)));
}
}
}
/// <summary>
/// Matches TwoValue by equalp; selects the lower-bounds message.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundsTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.TwoValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Matches OneValue by equalp; selects the upper-bounds message.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundsOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OneValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// The same OneValue-or-TwoValue test on NegBounds, used in EvalRedimStatement's
/// ApplyCodeImprovements branch: when SupportTypingAssessment is non-false, this or NewRules (label
/// 3) decides whether a ReDimKeyword element-declaration stat is added to CodeStats.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasStatsBounds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NegBounds))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchStatsBounds(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// OneValue first, TwoValue through the label 2 promise from the unchanged frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatsBounds(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchStatsBoundsOne(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 2 target: matches TwoValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatsBoundsTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.TwoValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// First alternative: matches OneValue by equalp with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatsBoundsOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OneValue)))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// Label 3: FALSE from HasStatsBounds is replaced by NewRules, checked through label 1; a non-false
/// result stands as is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNewRules3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.NewRules).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,env,globals)));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}

/// <summary>
/// Label 1: rejects a symbolic NewRules and otherwise returns it unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassUnlessFalse1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !arg.symbolicP();
if (!check)
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
check = !System.Object.ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg;
}
}
/// <summary>
/// TRUE when PrevType's head is a VariantMarker or ObjectMarker compound with no arguments.
/// EvalRedimStatement calls LogRedimOfVariant only when WithoutType is FALSE, this is TRUE and
/// IsArray rejects IdMarker of OriginalName; WithoutType is tested first, so this match is skipped
/// when it is non-false.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsObjectOrVariantType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.PrevType))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchObjectOrVariant(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// VariantMarker first, ObjectMarker through a label 0 promise from the frame as received.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectOrVariant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame framebackup=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
bindingAttempt=MatchVariantMarker(exp,cframe,env,globals);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindingAttempt).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,framebackup,env,globals)));
}
/// <summary>
/// Label 0 target and the second alternative of MatchObjectOrVariant.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchObjectMarker(exp,cframe,env,globals));
}
/// <summary>
/// Matches an ObjectMarker compound; a null from wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.ObjectMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchObjectMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Accepts only an empty argument list, so an ObjectMarker carrying arguments does not count.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Matches a VariantMarker compound; a null from wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.VariantMarker))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchVariantMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Accepts only an empty argument list, so a VariantMarker carrying arguments does not count.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Sets WarningMsg to the array reference text: ArrayName itself when IsString accepts it,
/// otherwise its GetExpr formatting, followed by OpenParenAtom, the GetExpr formatting of ParamList
/// over the ArraySize elements, and CloseParenAtom. The warning is then logged only when
/// GenerateCsharp is FALSE; otherwise TRUE is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogRedimOfVariant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env.setVariable(UpgradeSymbols.WarningMsg,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr,env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)):(env.lookupVariable(UpgradeSymbols.ArrayName)))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.OpenParenAtom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr,env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.ParamList).apply(env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.CloseParenAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals)))).forceAllSolutions();
// The double negation reads: GenerateCsharp non-false gives FALSE, which returns TRUE;
// GenerateCsharp FALSE gives TRUE, which calls LogRedimVariantWarning.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead()==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):(LogRedimVariantWarning(env,globals)));
}
/// <summary>
/// Saves the current object name from RsGetObjectName in PrevObjectName, sets it to ArrayName while
/// LogmRedimVariant is logged with TypeSymbol's GetStr result and WarningMsg, then restores the
/// saved name; the restoring call's result is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogRedimVariantWarning(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.PrevObjectName,env.lookupVariable(UpgradeSymbols.RsGetObjectName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
(env.lookupVariable(UpgradeSymbols.RsSetObjectName).apply(env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
(env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmRedimVariant).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetStr,env.lookupVariable(UpgradeSymbols.TypeSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons(env.lookupVariable(UpgradeSymbols.WarningMsg).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
// Restores the name saved before the log call, so later code sees the object name that was current
// on entry.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.RsSetObjectName).apply(env.lookupVariable(UpgradeSymbols.PrevObjectName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
}
/// <summary>
/// TRUE when AMHelper.isType reports PrevType's head as a VbUserType; EvalRedimStatement then calls
/// ChangeToInterface on PrevType with the cached one-element list holding TRUE in NullCompound11.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVbUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.PrevType))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchVbUserType(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Type test rather than structure test: AMHelper.isType decides with env and globals, and a match
/// returns the frame with no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if	(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType,expr,env,globals))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
/// <summary>
/// TRUE when PrevType's head matches the ArrayInconsistentDimensions pattern. EvalRedimStatement's
/// first step uses it: FALSE makes NotifyVariable receive ArrayMarker over the reduced PrevType
/// followed by the ArraySize and IsRedim elements, while TRUE passes PrevType unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInconsistentPrevType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.PrevType))).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingAttempt=null;
Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!System.Object.ReferenceEquals((bindingAttempt=MatchInconsistentPrevType(exp,cframe,env,globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
else
{
bindingAttempt=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
}

/// <summary>
/// Matches an ArrayInconsistentDimensions compound, the same functor IsInconsistentDimensions
/// tests; a null from wfeFunctorCheckExpression counts as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentPrevType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(	!System.Object.ReferenceEquals((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.ArrayInconsistentDimensions))),null))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchInconsistentPrevTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
/// <summary>
/// Decides on the argument list's length alone, from exp and exp.cdr, and binds nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentPrevTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool check=true;
check = !((System.Object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))||(!(System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
if (!check)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
}
}
