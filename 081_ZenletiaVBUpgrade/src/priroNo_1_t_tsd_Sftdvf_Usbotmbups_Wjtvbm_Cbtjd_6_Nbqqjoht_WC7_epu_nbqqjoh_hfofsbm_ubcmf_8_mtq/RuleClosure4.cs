/*
 * Turns a single-argument call into the result of applying operators bound in the environment,
 * choosing one of four rewrite rules by closureid. apply checks that exactly one argument was
 * passed, binds it to Expression in a fresh frame, and hands the extended environment to a Prove
 * method. Each Prove method tries its patterns in a fixed order, binds X, Y and sometimes Z from
 * the first frame of the first successful match, and builds its result by applying bindings such
 * as DotKeyword, IdKeyword, ResArrow and AssignKeyword. Nested patterns match in two stages: the
 * first stage yields a stream of frames, and flatmap sends each frame back through call with a
 * numeric label and the remaining arguments. Argument lists built from CachedLists entries are
 * created on first use and stored back into CachedLists fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {

/// <summary>
/// Closure that holds four rules selected by closureid, and also the callback target whose labels 0
/// to 3 come back from GenericInternalFunction through call.
/// </summary>
[System.Serializable]
public class RuleClosure4 : ClosureAtom
{
	#region aux_funcs
#pragma warning disable

/// <summary>
/// Succeeds only for an argument list of exactly one element. For example, (e) gives a frame
/// binding Expression to e, while () or (e f) gives KStream.theEmptyStream, so apply falls back to
/// its exp handling.
/// </summary>
public Flowable BindSingleClause(Compound exp, Environment env, Globals globals){
Frame cframe_2 = PairFrame.nil;
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
{
cframe_2 = cframe_2.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return cframe_2;
}
return KStream.theEmptyStream;
}

public Flowable ProveSingleClause(Environment env, Globals globals){
return ProveSingleClauseBody (env, globals);
}

/// <summary>
/// If Expression has functor DotAmp with exactly two arguments, returns DotKeyword applied to
/// ResArrow of X and to an inner DotKeyword over two IdKeyword results; any other shape yields
/// Compound.nil.
/// </summary>
public Flowable ProveSingleClauseBody(Environment env, Globals globals){
Sexp iterexpr_6 = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable tmp_3 = null;
Frame cframe_7 = PairFrame.nil;
if(!((tmp_3 = MatchSingleClauseHead(iterexpr_6, cframe_7, env, globals)) == KStream.theEmptyStream))
{
// Only the first frame of the match result is used; the X read below comes from it.
env = env.adjoin((Frame)tmp_3.getHead());
Flowable k_72398_26 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable l_72806_25 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable m_73130_29 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable o_73964_27 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_73890_23;
// The one-element argument list is built on first use and stored in CachedLists, so later calls
// pass the same Compound object.
if(CachedLists.z1233433 != null)
arguments_73890_23 = CachedLists.z1233433;
else
{
arguments_73890_23 = new Compound(CachedLists.m233420, Compound.nil);
CachedLists.z1233433 = arguments_73890_23;
}

Flowable q_74709_30 = (((Flowable)o_73964_27).apply(arguments_73890_23, null, globals));
Flowable r_75220_24 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_74812_21;
if(CachedLists.z1232739 != null)
arguments_74812_21 = CachedLists.z1232739;
else
{
arguments_74812_21 = new Compound(CachedLists.z1232717, Compound.nil);
CachedLists.z1232739 = arguments_74812_21;
}
// Inner parts come first: the second IdKeyword result is consed after q to form the inner
// DotKeyword's arguments, and that value follows l in the outer DotKeyword's argument list.
return (((Flowable)k_72398_26).apply(((Flowable)l_72806_25).crossCons(((Flowable)m_73130_29).apply(((Flowable)q_74709_30).crossCons(((Flowable)r_75220_24).apply(arguments_74812_21, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
}
else
{
tmp_3 = PairFrame.nil;
// No pattern matched, so the caller receives Compound.nil as the rule's value.
return Compound.nil;
}
}

/// <summary>
/// A null result from WfeHelper.wfeFunctorCheckExpression means exp is not a DotAmp expression;
/// otherwise its cdr is the argument list handed on.
/// </summary>
public Flowable MatchSingleClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindClauseHeadAndTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Binds X and Y to the two arguments in order. For example, (a b) gives X=a and Y=b, while one or
/// three arguments give the empty stream.
/// </summary>
public Flowable BindClauseHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals){
Frame cframe_8 = PairFrame.nil;
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
{
cframe_8 = cframe_8.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return cframe_8;
}
return KStream.theEmptyStream;
}

public Flowable ProveSingleGoal(Environment env, Globals globals){
return ProveSingleGoalBody (env, globals);
}

/// <summary>
/// Uses the same DotAmp pattern as the clause rule, but a match leads to SolveAllSolutions, which
/// logs before it builds its result.
/// </summary>
public Flowable ProveSingleGoalBody(Environment env, Globals globals){
Sexp iterexpr_9 = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable tmp_4 = null;
Frame cframe_10 = PairFrame.nil;
if(!((tmp_4 = MatchSingleGoalHead(iterexpr_9, cframe_10, env, globals)) == KStream.theEmptyStream))
{
env = env.adjoin((Frame)tmp_4.getHead());
return SolveAllSolutions(env, globals);
}
else
{
tmp_4 = PairFrame.nil;
return Compound.nil;
}
}

/// <summary>
/// First applies LogEwi to a list holding the LogmPmeUpgradedDiffnameNewBehavior binding, cached
/// entries, GetStringRes of IdsProperty, and X formatted twice through what MUtils.the_sexecuting
/// returns for GetExpr and FormatExpression. forceAllSolutions runs that call to completion, and
/// its value is discarded. The method then returns FuncallKeyword applied to one DotKeyword value.
/// </summary>
public Flowable SolveAllSolutions(Environment env, Globals globals){
((Flowable)env.lookupVariable(LispSymbols.LogEwi)).apply(((Flowable)env.lookupVariable(LispSymbols.LogmPmeUpgradedDiffnameNewBehavior)).crossCons(((Sexp)CachedLists.z1233415).crossCons(((Flowable)env.lookupVariable(LispSymbols.GetStringRes)).apply(((Flowable)env.lookupVariable(LispSymbols.IdsProperty)).crossCons(Compound.nil), null, globals).crossCons(((Flowable)MUtils.the_sexecuting(LispSymbols.GetExpr, env.lookupVariable(LispSymbols.FormatExpression))).apply(((Flowable)env.lookupVariable(LispSymbols.X)).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CachedLists.m233420).crossCons(((Flowable)MUtils.the_sexecuting(LispSymbols.GetExpr, env.lookupVariable(LispSymbols.FormatExpression))).apply(((Flowable)env.lookupVariable(LispSymbols.X)).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CachedLists.z1233421).crossCons(Compound.nil))))))), null, globals).forceAllSolutions();
Flowable j_76236_32 = (env.lookupVariable(LispSymbols.FuncallKeyword));
Flowable k_76640_31 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable l_77126_30 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable m_77924_34 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_77850_28;
if(CachedLists.m233422 != null)
arguments_77850_28 = CachedLists.m233422;
else
{
arguments_77850_28 = new Compound(CachedLists.z1233421, Compound.nil);
CachedLists.m233422 = arguments_77850_28;
}

// The DotKeyword value is built from ResArrow of X and IdKeyword of the cached list, and is the
// only argument to FuncallKeyword.
return (((Flowable)j_76236_32).apply(((Flowable)k_76640_31).apply(((Flowable)l_77126_30).crossCons(((Flowable)m_77924_34).apply(arguments_77850_28, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
}

public Flowable MatchSingleGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindGoalHeadAndTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Binds X and Y exactly as BindClauseHeadAndTail does; other argument counts give the empty
/// stream.
/// </summary>
public Flowable BindGoalHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

/// <summary>
/// Like BindSingleClause, this accepts only a one-element argument list and binds its element to
/// Expression.
/// </summary>
public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals){
Frame cframe_19 = PairFrame.nil;
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
{
cframe_19 = cframe_19.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return cframe_19;
}
return KStream.theEmptyStream;
}

public Flowable ProveOperand(Environment env, Globals globals){
return ProveOperandBody (env, globals);
}

/// <summary>
/// Tries three patterns in order and returns on the first match. The first is a two-argument
/// DotAmp. The second is an AssignAmp whose second argument is the flag atom, and it applies only
/// while IsDesignMode is not FALSE. The third is any AssignAmp whose first argument is a
/// two-argument DotAmp.
/// </summary>
public Flowable ProveOperandBody(Environment env, Globals globals){
Sexp iterexpr_22 = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable tmp_15 = null;
Frame cframe_23 = PairFrame.nil;
if(!((tmp_15 = MatchOperandHead(iterexpr_22, cframe_23, env, globals)) == KStream.theEmptyStream))
{
env = env.adjoin((Frame)tmp_15.getHead());
Flowable k_83820_24 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable l_84224_21 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable m_84748_23 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_85008_18;
if(CachedLists.z1233369 != null)
arguments_85008_18 = CachedLists.z1233369;
else
{
arguments_85008_18 = new Compound(CachedLists.m233368, Compound.nil);
CachedLists.z1233369 = arguments_85008_18;
}

return (((Flowable)k_83820_24).apply(((Flowable)l_84224_21).crossCons(((Flowable)m_84748_23).apply(arguments_85008_18, null, globals).crossCons(Compound.nil)), null, globals));
}
else
if(!((tmp_15 = MatchPrimaryHead(iterexpr_22, cframe_23, env, globals)) == KStream.theEmptyStream))
{
// Primary match: the result is NopKeyword applied to an empty argument list.
env = env.adjoin((Frame)tmp_15.getHead());
return env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals);
}
else
if(!((tmp_15 = MatchSecondaryHead(iterexpr_22, cframe_23, env, globals)) == KStream.theEmptyStream))
{
// This branch is reached only when the primary pattern fails. That includes an AssignAmp whose
// second argument is the flag atom while IsDesignMode is FALSE, and Z is then bound to that atom.
// Swapping the order would send flag-atom assignments here even in design mode.
env = env.adjoin((Frame)tmp_15.getHead());
Flowable n_90552_24 = (env.lookupVariable(LispSymbols.AssignKeyword));
Flowable o_90900_21 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable p_91360_23 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable q_91884_25 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_92144_19;
if(CachedLists.z1233369 != null)
arguments_92144_19 = CachedLists.z1233369;
else
{
arguments_92144_19 = new Compound(CachedLists.m233368, Compound.nil);
CachedLists.z1233369 = arguments_92144_19;
}

Flowable s_93061_22 = (((Flowable)o_90900_21).apply(((Flowable)p_91360_23).crossCons(((Flowable)q_91884_25).apply(arguments_92144_19, null, globals).crossCons(Compound.nil)), null, globals));
Flowable t_93392_23 = (env.lookupVariable(LispSymbols.ForceType));
Flowable u_93820_24 = (env.lookupVariable(LispSymbols.TypeDotAmp));
Flowable v_94324_23 = (env.lookupVariable(LispSymbols.IdAmp));
Compound arguments_94584_17;
if(CachedLists.m233386 != null)
arguments_94584_17 = CachedLists.m233386;
else
{
arguments_94584_17 = new Compound(CachedLists.z1233385, Compound.nil);
CachedLists.m233386 = arguments_94584_17;
}

Flowable x_95492_21 = (((Flowable)v_94324_23).apply(arguments_94584_17, null, globals));
Flowable y_95876_24 = (env.lookupVariable(LispSymbols.IdAmp));
Compound arguments_95236_18;
if(CachedLists.m233388 != null)
arguments_95236_18 = CachedLists.m233388;
else
{
arguments_95236_18 = new Compound(CachedLists.z1233387, Compound.nil);
CachedLists.m233388 = arguments_95236_18;
}

// The result is AssignKeyword applied to the DotKeyword target s and to ForceType of a TypeDotAmp
// over two IdAmp results, with Z as ForceType's second argument.
return (((Flowable)n_90552_24).apply(((Flowable)s_93061_22).crossCons(((Flowable)t_93392_23).apply(((Flowable)u_93820_24).apply(((Flowable)x_95492_21).crossCons(((Flowable)y_95876_24).apply(arguments_95236_18, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Flowable)env.lookupVariable(LispSymbols.Z)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
}
else
{
tmp_15 = PairFrame.nil;
return Compound.nil;
}
}

public Flowable MatchSecondaryHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
return BindSecondaryTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// The first argument must be a two-argument DotAmp. Each frame from that stage reaches call with
/// label 3, which passes it to BindSecondaryOperand along with exp.cdr, env and globals captured in
/// the state array.
/// </summary>
public Flowable BindSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp != Compound.nil)
return MatchSecondaryOperandHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
return KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one remaining argument and binds it to Z in the first-stage frame. For example,
/// (AssignAmp (DotAmp a b) c) ends with X=a, Y=b and Z=c.
/// </summary>
public Flowable BindSecondaryOperand(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp == Compound.nil ||
!(exp.cdr == Compound.nil))
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.Z, (Flowable)exp.car));
return cframe;
}

public Flowable MatchSecondaryOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindSecondaryOperandTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable BindSecondaryOperandTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

public Flowable MatchPrimaryHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
return BindPrimaryTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Same two-stage match as BindSecondaryTail, but each frame goes through label 2 to
/// BindPrimaryOperand.
/// </summary>
public Flowable BindPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp != Compound.nil)
return MatchRestHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
return KStream.theEmptyStream;
}

/// <summary>
/// Requires exactly one remaining argument, which must equal CachedLists.m232576 under equalp. Even
/// then, the frame is kept only if ChooseMatchResult accepts it.
/// </summary>
public Flowable BindPrimaryOperand(Compound exp, Frame cframe, Environment env, Globals globals){
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
return ChooseMatchResult(MatchFlagAtom(exp.car, cframe, env, globals), env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Filters a match frame by the IsDesignMode value seen from the environment extended with that
/// frame. A single non-FALSE value returns the frame, while a single FALSE or an empty stream
/// returns the empty stream. A longer stream is flatmapped through label 1, so each non-FALSE
/// element yields the frame again.
/// </summary>
public Flowable ChooseMatchResult(Flowable matchresult, Environment env, Globals globals){
if(!(matchresult != KStream.theEmptyStream))
return KStream.theEmptyStream;
Flowable guns_3068_11 = null;

guns_3068_11 = ProveFallback(env.adjoin((Frame)(matchresult)), globals);
if(guns_3068_11 == KStream.theEmptyStream)
guns_3068_11 = KStream.theEmptyStream;
else
{
if(!(guns_3068_11.isSingletonStream()))
return guns_3068_11.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
if(guns_3068_11 != Globals.FALSE)
guns_3068_11 = matchresult;
 else
guns_3068_11 = KStream.theEmptyStream;
}
return guns_3068_11;
}

/// <summary>
/// A plain lookup whose value decides ChooseMatchResult.
/// </summary>
public Flowable ProveFallback(Environment env, Globals globals){
return env.lookupVariable(LispSymbols.IsDesignMode);
}

/// <summary>
/// Returns the unchanged frame only when exp equals the cached atom; no binding is added.
/// </summary>
public Flowable MatchFlagAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!(exp.equalp(CachedLists.m232576)))
return KStream.theEmptyStream;
return cframe;
}

public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindRestTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Binds X and Y from a two-argument DotAmp, which is the first argument of the primary AssignAmp
/// pattern.
/// </summary>
public Flowable BindRestTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

public Flowable MatchOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindOperandTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable BindOperandTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

/// <summary>
/// Like the other single-argument binders, this accepts only (e) and binds Expression to e.
/// </summary>
public Flowable BindRootOperand(Compound exp, Environment env, Globals globals){
Frame cframe_4 = PairFrame.nil;
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
{
cframe_4 = cframe_4.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return cframe_4;
}
return KStream.theEmptyStream;
}

public Flowable ProveRoot(Environment env, Globals globals){
return ProveRootBody (env, globals);
}

/// <summary>
/// Tries two patterns. A two-argument DotAmp gives DotKeyword of ResArrow(X) and an IdKeyword
/// result. Otherwise, an AssignAmp whose first argument is a two-argument DotAmp, followed by
/// exactly one more argument, gives AssignKeyword of that DotKeyword value and ResArrow(Z).
/// </summary>
public Flowable ProveRootBody(Environment env, Globals globals){
Sexp iterexpr_69 = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable tmp_62 = null;
Frame cframe_70 = PairFrame.nil;
if(!((tmp_62 = MatchRootGoalHead(iterexpr_69, cframe_70, env, globals)) == KStream.theEmptyStream))
{
env = env.adjoin((Frame)tmp_62.getHead());
Flowable k_97364_31 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable l_97768_28 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable m_98292_30 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_98218_24;
if(CachedLists.m233344 != null)
arguments_98218_24 = CachedLists.m233344;
else
{
arguments_98218_24 = new Compound(CachedLists.z1233343, Compound.nil);
CachedLists.m233344 = arguments_98218_24;
}

return (((Flowable)k_97364_31).apply(((Flowable)l_97768_28).crossCons(((Flowable)m_98292_30).apply(arguments_98218_24, null, globals).crossCons(Compound.nil)), null, globals));
}
else
if(!((tmp_62 = MatchRootHead(iterexpr_69, cframe_70, env, globals)) == KStream.theEmptyStream))
{
// For Expression (AssignAmp (DotAmp a b) c), MatchRootGoalHead fails on the functor, MatchRootHead
// binds X=a and Y=b, and label 0 binds Z=c, so the frame read here holds all three.
env = env.adjoin((Frame)tmp_62.getHead());
Flowable n_105136_38 = (env.lookupVariable(LispSymbols.AssignKeyword));
Flowable o_105540_31 = (env.lookupVariable(LispSymbols.DotKeyword));
Flowable p_106072_32 = (((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals));
Flowable q_106596_38 = (env.lookupVariable(LispSymbols.IdKeyword));
Compound arguments_106856_32;
// Both branches share the list cached in CachedLists.m233344, so whichever branch runs first
// creates it.
if(CachedLists.m233344 != null)
arguments_106856_32 = CachedLists.m233344;
else
{
arguments_106856_32 = new Compound(CachedLists.z1233343, Compound.nil);
CachedLists.m233344 = arguments_106856_32;
}

return (((Flowable)n_105136_38).apply(((Flowable)o_105540_31).apply(((Flowable)p_106072_32).crossCons(((Flowable)q_106596_38).apply(arguments_106856_32, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Flowable)env.lookupVariable(LispSymbols.ResArrow)).apply(((Flowable)env.lookupVariable(LispSymbols.Z)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
}
else
{
tmp_62 = PairFrame.nil;
return Compound.nil;
}
}

public Flowable MatchRootGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindRootGoalTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable BindRootGoalTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

public Flowable MatchRootHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
return BindRootTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Each frame from the DotAmp first argument goes through label 0 to BindRootGoal with the
/// remaining arguments.
/// </summary>
public Flowable BindRootTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp != Compound.nil)
return MatchGoalHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
return KStream.theEmptyStream;
}

/// <summary>
/// Accepts exactly one remaining argument and binds it to Z.
/// </summary>
public Flowable BindRootGoal(Compound exp, Frame cframe, Environment env, Globals globals){
if(!(exp == Compound.nil ||
!(exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(LispSymbols.Z, (Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}

public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
return BindGoalTail(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable BindGoalTail(Compound exp, Frame cframe, Environment env, Globals globals){
if(exp.Length() != 2)
return KStream.theEmptyStream;
cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

/// <summary>
/// Continuation entry for GenericInternalFunction: the label selects the step and state holds what
/// the creating method captured. Labels 0, 2 and 3 get a frame as arg, with state holding the
/// remaining arguments, env and globals. Label 1 gets one IsDesignMode element, with state holding
/// the match frame. Any other label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
Flowable result = null;
switch(label)
{
case 3:
	result = BindSecondaryOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
case 2:
	result = BindPrimaryOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
case 1:
	// A non-FALSE element keeps the match frame; FALSE drops it by returning the empty stream.
	if(arg != Globals.FALSE)
		result = (Flowable)state[0];
	else
		return KStream.theEmptyStream;
	break;
case 0:
	result = BindRootGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	break;
}
return result;
}
#pragma warning restore
#endregion
	/// <summary>
	/// Selects which rule apply runs; only the constructor sets it.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Only cid and the environment passed to the base are kept; globals is not stored.
	/// </summary>
	public RuleClosure4(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Binds the single argument for the rule chosen by closureid and proves it in the extended
	/// environment. The rule's value, including Compound.nil when no pattern matched, is returned
	/// as is.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable kontinue = null;
		Flowable tmp_0 = null;
		switch(closureid)
		{
		case 3:
			if(!((tmp_0 = BindSingleClause(args, env, globals)) == KStream.theEmptyStream))
				kontinue = ProveSingleClause(env.adjoin((Frame)tmp_0.getHead()), globals);
			break;

		case 2:
			if(!((tmp_0 = BindSingleGoal(args, env, globals)) == KStream.theEmptyStream))
				kontinue = ProveSingleGoal(env.adjoin((Frame)tmp_0.getHead()), globals);
			break;

		case 1:
			if(!((tmp_0 = BindSingleOperand(args, env, globals)) == KStream.theEmptyStream))
				kontinue = ProveOperand(env.adjoin((Frame)tmp_0.getHead()), globals);
			break;

		case 0:
			if(!((tmp_0 = BindRootOperand(args, env, globals)) == KStream.theEmptyStream))
				kontinue = ProveRoot(env.adjoin((Frame)tmp_0.getHead()), globals);
			break;

		default:
			break;

		}
		// Only a failed argument-count check reaches this branch, since a successful bind leaves
		// tmp_0 as a frame. For an unknown closureid, tmp_0 stays null, the branch is skipped and
		// null is returned.
		if(tmp_0 == KStream.theEmptyStream)	{
			// When exp is CallXOperator, the mismatch yields the empty stream. A symbol exp is
			// returned as the result, and any other exp raises OutOfTheLanguageException.
			if(exp == LispSymbols.CallXOperator)
				kontinue = KStream.theEmptyStream;
			else
				if(exp is SymbolAtom)
					kontinue = exp;
				else
					throw new OutOfTheLanguageException(exp);
		}
		return kontinue;
	}

	/// <summary>
	/// Copies the rule selector into a new closure over the given environment; null is passed for
	/// globals because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new RuleClosure4(closureid, env, null);
	}

}
}
