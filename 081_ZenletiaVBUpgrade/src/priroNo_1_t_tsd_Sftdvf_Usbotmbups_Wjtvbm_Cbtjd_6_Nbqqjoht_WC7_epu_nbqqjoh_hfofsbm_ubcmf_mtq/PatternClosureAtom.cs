/*
 * Rewrites an expression by trying three patterns in turn and building a replacement expression
 * from whichever matches first. EvaluateQuery reads the argument stored under Expression by
 * MakeArgFrame, tests it against EvaluateThirdPattern, then MatchCommand, then MatchFunctorArgs,
 * and adjoins the first frame of the first nonempty match to the environment before calling that
 * pattern's builder. Matchers return either a frame or the shared KStream.theEmptyStream object,
 * which callers test by reference, and chain sub-matches through flatmap with numbered
 * continuations. Builders look up operator values in the environment and apply them to cons lists.
 * Three argument lists are cached in static VbRuntimeNames fields and reused by every later call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    public partial class PatternClosureAtom
        : ClosureAtom
    {public Flowable MakeArgFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Starts from the empty frame, and the binding is added only when exp holds exactly one element.
// So (a) binds Expression to a, while () or (a b) yields the empty stream.
Frame cframe = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable Run2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
return EvaluateQuery(env, globals);
}
public Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Only the head of the stored value is matched, and it is the rule expression that all three
// pattern tests see.
Sexp rules = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable R0 = null;Frame cframe = PairFrame.nil;
// Patterns are tried in this order and the first nonempty stream wins. MatchCommand and
// MatchFunctorArgs both require the AmpersandEqualsMarker functor, so MatchFunctorArgs is reached
// only when MatchCommand's argument matching yields nothing.
if(!((R0 = EvaluateThirdPattern(rules,cframe,env,globals))==KStream.theEmptyStream))
{
// Only the first solution frame is used, and later frames from the stream are ignored. The
// reassigned env makes that frame's bindings visible to the lookups below.
env = env.adjoin((Frame)(object)R0.getHead());
Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
// Applies ArrowRes to the one-element list (X), where X comes from the adjoined frame.
Flowable arrowRes = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
Compound underlineArgs;
// The (Underline) list is built once and stored in a static field shared with EvaluateBody, so
// later calls reuse the same object.
if (VbRuntimeNames.PendingCompound54 != null) underlineArgs = VbRuntimeNames.PendingCompound54;
else
{
underlineArgs = new Compound((Sexp)VbRuntimeNames.Underline,(Compound)Compound.nil);
VbRuntimeNames.PendingCompound54 = underlineArgs;
}
// Result shape: DotMarker applied to (arrowRes, IdMarker(Underline)).
return dotMarker.apply(arrowRes.crossCons(idMarker.apply(underlineArgs,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
else
{
if(!((R0 = MatchCommand(rules,cframe,env,globals))==KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object)R0.getHead());
return ResolveExpression(env,globals);
}
else
{
if(!((R0 = MatchFunctorArgs(rules,cframe,env,globals))==KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object)R0.getHead());
return EvaluateBody(env,globals);
}
else
{
// When no pattern matched, nil is returned rather than the empty stream.
return Compound.nil;
}
}
}
}
/// <summary>
/// Defines Resx in env as ArrowRes(X) and forces it before branching, so both branches here and
/// EvaluateAlternative read the same Resx binding.
/// </summary>
public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
((Sexp)env.defineVariable(SymbolCatalog.Resx,env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
// Any head other than the Globals.FALSE object, compared by reference, takes the first branch.
// Otherwise EvaluateAlternative builds a different form.
if((object)env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil),(Flowable)null,globals).getHead()!=(object)Globals.FALSE)
{
Flowable assign = env.lookupVariable(SymbolCatalog.AssignOperator);
Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
Flowable resx = env.lookupVariable(SymbolCatalog.Resx);
Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
Compound underlineArgs;
if (VbRuntimeNames.PendingCompound54 != null) underlineArgs = VbRuntimeNames.PendingCompound54;
else
{
underlineArgs = new Compound((Sexp)VbRuntimeNames.Underline,(Compound)Compound.nil);
VbRuntimeNames.PendingCompound54 = underlineArgs;
}
// Builds AssignOperator applied to (DotMarker(Resx, IdMarker(Underline)), ForceType(BooleanType(),
// Under)), reading Under from env.
return assign.apply(dotMarker.apply(resx.crossCons(idMarker.apply(underlineArgs,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.Under).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
else
{
return EvaluateAlternative(env,globals);
}
}
public Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Both this call and the GetClassRef call below are forced only for their side effects, and their
// results are discarded. This one passes (BlockLower, FontInstanceFromAssignment, Resx) to UseRule
// of SelectiveRulesManager.
MUtils.the_sexecuting(SymbolCatalog.UseRule,env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply(((Sexp)VbRuntimeNames.BlockLower).crossCons(((Sexp)VbRuntimeNames.FontInstanceFromAssignment).crossCons(env.lookupVariable(SymbolCatalog.Resx).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
Flowable getClassRef = MUtils.the_sexecuting(SymbolCatalog.GetClassRef,env.lookupVariable(SymbolCatalog.Helpers));
Compound fontHelperArgs;
// Cached in its own static field, separate from PendingCompound54 and PendingCompound64.
if (VbRuntimeNames.PendingCompound65 != null) fontHelperArgs = VbRuntimeNames.PendingCompound65;
else
{
fontHelperArgs = new Compound((Sexp)VbRuntimeNames.FontHelper,(Compound)Compound.nil);
VbRuntimeNames.PendingCompound65 = fontHelperArgs;
}
getClassRef.apply(fontHelperArgs,(Flowable)null,globals).forceAllSolutions();
Flowable assign = env.lookupVariable(SymbolCatalog.AssignOperator);
// Resx is looked up twice, once as the assignment target and once as the object whose Change
// member is reached. Both lookups read the same binding.
Flowable resxTarget = env.lookupVariable(SymbolCatalog.Resx);
Flowable funcallMarker = env.lookupVariable(SymbolCatalog.FuncallMarker);
Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
Flowable resxObject = env.lookupVariable(SymbolCatalog.Resx);
Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
Compound changeArgs;
if (VbRuntimeNames.PendingCompound64 != null) changeArgs = VbRuntimeNames.PendingCompound64;
else
{
changeArgs = new Compound((Sexp)VbRuntimeNames.Change,(Compound)Compound.nil);
VbRuntimeNames.PendingCompound64 = changeArgs;
}
// Result shape: Assign(Resx, Funcall(Dot(Resx, Id(Change)), NamedParameter(UnderlineLower,
// ForceTypeDynamic(BooleanType(), Under)))).
return assign.apply(resxTarget.crossCons(funcallMarker.apply(dotMarker.apply(resxObject.crossCons(idMarker.apply(changeArgs,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.NamedParameter).apply(((Sexp)VbRuntimeNames.UnderlineLower).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.Under).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// A null result is treated as a mismatch. Otherwise it is cast to Compound and its cdr is taken as
// the argument list.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null)
{
return MatchArguments(((Compound)(object)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// An empty argument list fails. Otherwise the first argument is matched, and continuation 51 is
// applied to each resulting frame along with the remaining arguments, env and globals.
if (exp != Compound.nil)
{
return MatchExpression(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,51,new object[] { exp.cdr, env, globals }));
}
else return KStream.theEmptyStream;
}
public Flowable AddSingleBinding2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Succeeds only for a one-element list, binding Under to that element.
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Under, (Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Requires the DotType functor, and its arguments go to MatchPairArguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.DotType)) != null)
{
return MatchPairArguments(((Compound)(object)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchPairArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// The first argument is bound to SymbolX, after which exactly one more element must remain.
bool R0 = (exp==Compound.nil);
if (!R0)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(Flowable)exp.car));
exp = exp.cdr;
}
else return KStream.theEmptyStream;

// Fails when nothing or more than one element follows. So (a b) passes b on, while (a) or (a b c)
// fail.
R0 = (exp==Compound.nil || exp.cdr != Compound.nil);
if (!R0)
{
return MatchSingleArg(exp.car,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchSingleArg(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Requires the IdType functor, and its argument list goes to MatchNilOrFalse.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.IdType)) != null)
{
return MatchNilOrFalse(((Compound)(object)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchNilOrFalse(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Succeeds only for a list of exactly one element equal by equalp to Underline, and it adds no
// binding. So (Underline) matches and (Underline x) does not.
if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)VbRuntimeNames.Underline))
{
return cframe;
}
else return KStream.theEmptyStream;
}
/// <summary>
/// StyleType is defined from FontString before the call below reads it, so the order of these two
/// statements matters.
/// </summary>
public Flowable ResolveExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
((Sexp)env.defineVariable(SymbolCatalog.StyleType,ResolveResultType(env,globals))).forceAllSolutions();
// Calls FontTruedbgridPropChange with (X, ColumnIndex, ArrowRes(Z), UnderlineLower, StyleType).
return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)VbRuntimeNames.UnderlineLower).crossCons(env.lookupVariable(SymbolCatalog.StyleType).crossCons((Flowable)Compound.nil))))),(Flowable)null,globals);
}
public Flowable ResolveResultType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Each keyword test gets a fresh empty frame, and only whether the result is empty is checked.
Sexp query = env.lookupVariable(SymbolCatalog.FontString).getHead();
// For example, a FontString head equal to Font yields Style, HeadFont yields HeadingStyle and
// FooterFont yields FooterStyle.
if(!(MatchKeywordOne(query,PairFrame.nil,env,globals)==KStream.theEmptyStream))
{
return VbRuntimeNames.Style;
}
else
{
if(!(MatchKeywordTwo(query,PairFrame.nil,env,globals)==KStream.theEmptyStream))
{
return VbRuntimeNames.HeadingStyle;
}
else
{
if(!(MatchKeywordThree(query,PairFrame.nil,env,globals)==KStream.theEmptyStream))
{
return VbRuntimeNames.FooterStyle;
}
else
{
// Any other value is not handled and raises OutOfTheLanguageException.
throw new OutOfTheLanguageException((Flowable)VbRuntimeNames.MatchCaseFlag);
}
}
}
}
public Flowable MatchKeywordThree(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Returns the caller's frame unchanged on an equalp match and the empty stream otherwise. The two
// keyword tests below work the same way.
if (!expr.equalp((Sexp)VbRuntimeNames.FooterFont))
{
return KStream.theEmptyStream;
}
else return cframe;
}
public Flowable MatchKeywordTwo(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
if (!expr.equalp((Sexp)VbRuntimeNames.HeadFont))
{
return KStream.theEmptyStream;
}
else return cframe;
}
public Flowable MatchKeywordOne(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
if (!expr.equalp((Sexp)VbRuntimeNames.Font))
{
return KStream.theEmptyStream;
}
else return cframe;
}
public Flowable MatchCommand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Uses the same functor test as MatchFunctorArgs, and the two differ only in how the arguments are
// matched.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null)
{
return MatchCommandArgs(((Compound)(object)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchCommandArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Works like MatchArguments, but each argument goes through ExpandArgument and continuation 50.
if (exp != Compound.nil)
{
return ExpandArgument(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,50,new object[] { exp.cdr, env, globals }));
}
else return KStream.theEmptyStream;
}
public Flowable AddConstantBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Succeeds only for a one-element list, binding SymbolZ to that element.
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable ExpandArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// The continuation receives the original exp, not the stream R0, together with env and globals.
Flowable R0 = EvaluateFourthPart(exp,cframe,env,globals);
return R0.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,49,new object[] { exp, env, globals }));
}
public Flowable MatchNegated(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
// Negation as failure: succeeds with cframe unchanged only when EvaluateSequence yields the empty
// stream, and fails whenever it yields anything else.
if (!(EvaluateSequence(exp,cframe,env,globals)==KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
else return cframe;
}
    }
}
