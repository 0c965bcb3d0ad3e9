/*
 * Rewrites an s-expression into a new expression tree, with four rule bodies selected by
 * closureid. apply first binds the single argument into a frame and adjoins it to the closure's
 * environment. The chosen body then matches the expression against DotType or
 * AmpersandEqualsMarker forms, binding X, Y and one trailing variable. It returns a tree built
 * from operators looked up in that environment, or Compound.nil when no form matches. The
 * AmpersandEqualsMarker matchers continue through flatmap with a GenericInternalFunction whose
 * label re-enters call, which binds the trailing operand. When the argument count is wrong, apply
 * falls back to a decision based on the exp it was given.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
/// <summary>
/// A closure atom whose behaviour is fixed by closureid; apart from that id, its only state is the
/// environment passed to the base class, so copies made by getcopy differ only in environment.
/// </summary>
[System.Serializable()]
public class RuleClosure: ClosureAtom {
/// <summary>
/// Selects the body run by apply: 3 builds a call from SymbolE, 2 rewrites TextAlign forms, 1
/// AutoSize forms and 0 the FlatStyle form; other values match no case of the switch.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is accepted but not stored, which is why getcopy can pass null.
/// </summary>
public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Succeeds only for an argument list of exactly one element, returning a fresh frame that binds
/// SymbolE to it; an empty list or two or more elements gives theEmptyStream, which apply treats as
/// an arity mismatch.
/// </summary>
public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
Frame fcframe = PairFrame.nil;
if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
fcframe = fcframe.addBinding(new Binding(SymbolCatalog.SymbolE, exp.car as Flowable));
return fcframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Built from the innermost call outwards: BooleanType applied to no arguments, the list (Visible
/// that-result), Segment applied to that list, StandardFieldOptions applied to Segment's result,
/// and finally that result applied to the value of SymbolE. Every operator comes from env, so the
/// tree reflects whatever the environment binds.
/// </summary>
public Flowable ExpandAndApplyOperands(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(env.lookupVariable(SymbolCatalog.Segment).apply((((Sexp) VbRuntimeNames.Visible).crossCons(env.lookupVariable(SymbolCatalog.BooleanType).apply(((Compound) Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolE).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Same one-argument check as BindSingleOperand, but it binds Expression, which EvaluateClauseBody
/// reads back.
/// </summary>
public Flowable BindSingleClauseOperand(Compound exp, Environment env, Globals globals) {
Frame fcframe = PairFrame.nil;
if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
fcframe = fcframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car as Flowable));
return fcframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateClauseTwo(Environment env, Globals globals) {
return EvaluateClauseBody(env, globals);
}
/// <summary>
/// Tries the DotType pair form before the AmpersandEqualsMarker form, and adjoins the matcher's
/// frame to env before the body reads X, Y or Z. Input matching neither form returns Compound.nil
/// rather than theEmptyStream, so apply sees it as a normal result.
/// </summary>
public Flowable EvaluateClauseBody(Environment env, Globals globals) {
// Only the head of the value bound to Expression is examined.
Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable single = null;
Frame cframe = PairFrame.nil;
// Example: (DotType a b) binds X=a and Y=b and goes to EvaluateClauseOneBody.
if ((single = ExpandSecondForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return EvaluateClauseOneBody(env, globals);
} else if ((single = ExpandFirstForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return ApplyDefinedClause(env, globals);
} else {
single = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// The right-hand value is computed first and defined as NewValue in env, with all its solutions
/// forced, before the assignment tree below looks NewValue up. The assignment target is DotMarker
/// applied to ArrowRes(X) and IdMarker(TextAlign).
/// </summary>
public Flowable ApplyDefinedClause(Environment env, Globals globals) {
((Sexp) env.defineVariable(SymbolCatalog.NewValue, EvaluateGuardedClause(env, globals))).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.AssignOperator).apply((env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound36 != null? VbRuntimeNames.PendingCompound36: VbRuntimeNames.PendingCompound36 = new Compound(VbRuntimeNames.TextAlign, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolCatalog.NewValue).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Passes the value of Z through GetIntLiteralValue and compares the head of the result with three
/// constants by equalp, in a fixed order; each hit yields MarkConstant over an IdMarker of the
/// matching alignment name.
/// </summary>
public Flowable EvaluateGuardedClause(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil), null, globals).getHead();
Flowable single = null;
Frame cframe = PairFrame.nil;
// ZeroAtomValue maps to TopLeftContentAlignment, TextClipboardFormatId to TopRightContentAlignment
// and TopCenterAlignmentValue to TopCenterContentAlignment; each matcher passes back the frame it
// was given, here PairFrame.nil.
if ((single = MatchFirstKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return env.lookupVariable(SymbolCatalog.MarkConstant).apply((env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound35 != null? VbRuntimeNames.PendingCompound35: VbRuntimeNames.PendingCompound35 = new Compound(VbRuntimeNames.TopLeftContentAlignment, Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals);
} else if ((single = MatchSecondKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return env.lookupVariable(SymbolCatalog.MarkConstant).apply((env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound34 != null? VbRuntimeNames.PendingCompound34: VbRuntimeNames.PendingCompound34 = new Compound(VbRuntimeNames.TopRightContentAlignment, Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals);
} else if ((single = MatchDefaultKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return env.lookupVariable(SymbolCatalog.MarkConstant).apply((env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound33 != null? VbRuntimeNames.PendingCompound33: VbRuntimeNames.PendingCompound33 = new Compound(VbRuntimeNames.TopCenterContentAlignment, Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals);
} else {
single = PairFrame.nil;
env = env.adjoin( single.getHead() as Frame);
// With no constant matched, any IsDesignMode value other than Globals.FALSE selects
// TopLeftContentAlignment; only FALSE itself falls through to the generic conversion call.
if (env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != Globals.FALSE) {
return env.lookupVariable(SymbolCatalog.MarkConstant).apply((env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound35 != null? VbRuntimeNames.PendingCompound35: VbRuntimeNames.PendingCompound35 = new Compound(VbRuntimeNames.TopLeftContentAlignment, Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals);
} else {
return ApplyFallbackClause(env, globals);
}
}
}
/// <summary>
/// Runs UseRule on the SelectiveRulesManager with (Statement AlignmentConversionRule) for its
/// effect, forcing all solutions before the tree is built. The result is FuncallMarker applied to
/// IdMarker(AlignmentConversion) and the arguments Horizontal, ContentTop and Z coerced by
/// ForceType to the AlignmentConstants type.
/// </summary>
public Flowable ApplyFallbackClause(Environment env, Globals globals) {
MUtils.the_sexecuting(SymbolCatalog.UseRule, env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply((VbRuntimeNames.PendingCompound38 != null? VbRuntimeNames.PendingCompound38: VbRuntimeNames.PendingCompound38 = new Compound(VbRuntimeNames.Statement, new Compound(VbRuntimeNames.AlignmentConversionRule, Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound37 != null? VbRuntimeNames.PendingCompound37: VbRuntimeNames.PendingCompound37 = new Compound(VbRuntimeNames.AlignmentConversion, Compound.nil)), null, globals).crossCons(((Sexp) VbRuntimeNames.Horizontal).crossCons(((Sexp) VbRuntimeNames.ContentTop).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.TypeMarker).apply((VbRuntimeNames.PendingCompound32 != null? VbRuntimeNames.PendingCompound32: VbRuntimeNames.PendingCompound32 = new Compound(VbRuntimeNames.AlignmentConstants, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
}
/// <summary>
/// All three keyword matchers have one shape: equalp against a VbRuntimeNames constant, returning
/// the incoming frame unchanged on a match and theEmptyStream otherwise.
/// </summary>
public Flowable MatchDefaultKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
if (!expr.equalp(VbRuntimeNames.TopCenterAlignmentValue)
) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
if (!expr.equalp(VbRuntimeNames.TextClipboardFormatId)
) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
if (!expr.equalp(VbRuntimeNames.ZeroAtomValue)
) {
return KStream.theEmptyStream;
} else return cframe;
}
/// <summary>
/// Matches an AmpersandEqualsMarker form; a non-null result of the functor check is cast to
/// Compound, and its cdr, the operand list, is passed on.
/// </summary>
public Flowable ExpandFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null) {
return ExpandFormTail((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first operand as a DotType pair, then continues through flatmap with the remaining
/// operands. The GenericInternalFunction carries label 2 and the rest list, env and globals, which
/// call unpacks to invoke BindSingleFrame with the pair's frame. An empty operand list fails at
/// once.
/// </summary>
public Flowable ExpandFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil) {
return ExpandPairForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts exactly one remaining operand and adds Z to the frame already holding X and Y; zero or
/// several trailing operands fail.
/// </summary>
public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, exp.car as Flowable));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires a DotType form and hands its operand list to BindPairOperands.
/// </summary>
public Flowable ExpandPairForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
return BindPairOperands((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly two operands: the first binds X and the second Y, in that order; a list of any
/// other length fails.
/// </summary>
public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car as Flowable));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car as Flowable));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same UseRule step as ApplyFallbackClause, but the conversion call takes ContentTop before
/// Horizontal. Its third argument is the tree DotMarker(ArrowRes(X), IdMarker(TextAlign)) instead
/// of a coerced Z.
/// </summary>
public Flowable EvaluateClauseOneBody(Environment env, Globals globals) {
MUtils.the_sexecuting(SymbolCatalog.UseRule, env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply((VbRuntimeNames.PendingCompound38 != null? VbRuntimeNames.PendingCompound38: VbRuntimeNames.PendingCompound38 = new Compound(VbRuntimeNames.Statement, new Compound(VbRuntimeNames.AlignmentConversionRule, Compound.nil))), null, globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound37 != null? VbRuntimeNames.PendingCompound37: VbRuntimeNames.PendingCompound37 = new Compound(VbRuntimeNames.AlignmentConversion, Compound.nil)), null, globals).crossCons(((Sexp) VbRuntimeNames.ContentTop).crossCons(((Sexp) VbRuntimeNames.Horizontal).crossCons(env.lookupVariable(SymbolCatalog.DotMarker).apply((env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound36 != null? VbRuntimeNames.PendingCompound36: VbRuntimeNames.PendingCompound36 = new Compound(VbRuntimeNames.TextAlign, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
}
/// <summary>
/// DotType matcher used by EvaluateClauseBody; BindPairOperandsAlt applies the same two-operand
/// rule as BindPairOperands.
/// </summary>
public Flowable ExpandSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
return BindPairOperandsAlt((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindPairOperandsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car as Flowable));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car as Flowable));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// One-argument binder for closure 1; binds Expression for EvaluateClauseOne.
/// </summary>
public Flowable BindFirstOperandThree(Compound exp, Environment env, Globals globals) {
Frame fcframe = PairFrame.nil;
if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
fcframe = fcframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car as Flowable));
return fcframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateClauseOneAlt(Environment env, Globals globals) {
return EvaluateClauseOne(env, globals);
}
/// <summary>
/// A plain DotType pair yields DotMarker over ArrowRes(X) and IdMarker(AutoSize). An
/// AmpersandEqualsMarker form over a pair plus one operand assigns to that same tree the value of
/// Autosize, coerced by ForceType with BooleanType(). Anything else yields Compound.nil.
/// </summary>
public Flowable EvaluateClauseOne(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable single = null;
Frame cframe = PairFrame.nil;
if ((single = ExpandThirdForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound39 != null? VbRuntimeNames.PendingCompound39: VbRuntimeNames.PendingCompound39 = new Compound(VbRuntimeNames.AutoSize, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
} else if ((single = ExpandFourthForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
return env.lookupVariable(SymbolCatalog.AssignOperator).apply((env.lookupVariable(SymbolCatalog.DotMarker).apply((env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound39 != null? VbRuntimeNames.PendingCompound39: VbRuntimeNames.PendingCompound39 = new Compound(VbRuntimeNames.AutoSize, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Autosize).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
} else {
single = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// Like ExpandFirstForm, but the tail continuation uses label 1, so call binds the lone trailing
/// operand as Autosize.
/// </summary>
public Flowable ExpandFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null) {
return ExpandFourthFormTail((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandFourthFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil) {
return ExpandFifthForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Autosize from the single trailing operand; zero or several trailing operands fail.
/// </summary>
public Flowable BindSingleFrameOne(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Autosize, exp.car as Flowable));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// DotType matcher for the pair inside the AmpersandEqualsMarker form of closure 1.
/// </summary>
public Flowable ExpandFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
return BindFifthPairOperands((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindFifthPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car as Flowable));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car as Flowable));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same two-operand rule, used by ExpandThirdForm for the plain pair case.
/// </summary>
public Flowable BindPairOperandsThree(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car as Flowable));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car as Flowable));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
return BindPairOperandsThree((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// One-argument binder for closure 0; binds Expression for EvaluateTailBody.
/// </summary>
public Flowable BindSingleFrameTwo(Compound exp, Environment env, Globals globals) {
Frame fcframe = PairFrame.nil;
if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
fcframe = fcframe.addBinding(new Binding(SymbolCatalog.Expression, exp.car as Flowable));
return fcframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateTailClause(Environment env, Globals globals) {
return EvaluateTailBody(env, globals);
}
/// <summary>
/// Only an AmpersandEqualsMarker form over a DotType pair plus one operand is accepted, and that
/// operand is bound as State. If IsDesignMode is anything but Globals.FALSE, the result assigns
/// IdMarker(SystemFlatStyle) to DotMarker(ArrowRes(X), IdMarker(FlatStyle)); otherwise, and for
/// unmatched input, it is Compound.nil.
/// </summary>
public Flowable EvaluateTailBody(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable single = null;
Frame cframe = PairFrame.nil;
if ((single = ExpandSecondFormTail(expr, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin( single.getHead() as Frame);
if (env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != Globals.FALSE) {
return env.lookupVariable(SymbolCatalog.AssignOperator).apply((env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound41 != null? VbRuntimeNames.PendingCompound41: VbRuntimeNames.PendingCompound41 = new Compound(VbRuntimeNames.FlatStyle, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound40 != null? VbRuntimeNames.PendingCompound40: VbRuntimeNames.PendingCompound40 = new Compound(VbRuntimeNames.SystemFlatStyle, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
} else {
return Compound.nil;
}
} else {
single = PairFrame.nil;
return Compound.nil;
}
}
public Flowable ExpandSecondFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null) {
return ExpandTailFormTail((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Label 0 routes the trailing operand to BindTailFrame, which binds State.
/// </summary>
public Flowable ExpandTailFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil) {
return ExpandTailForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindTailFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.State, exp.car as Flowable));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
return BindTailPairOperands((( Compound) exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindTailPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car as Flowable));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car as Flowable));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation entry point for the flatmap steps. label picks the trailing-operand binder, state
/// holds the rest list, env and globals in that order, and arg is the frame from the pair matcher.
/// Labels 2, 1 and 0 bind Z, Autosize and State respectively.
/// </summary>
public override Flowable call(int label,  object[] state, Sexp arg) {
Flowable ret = null;
switch (label) {
case 2:
ret = BindSingleFrame(( Compound) state[0] , ( Frame) arg , ( Environment) state[1] , ( Globals) state[2]);
break;
case 1:
ret = BindSingleFrameOne(( Compound) state[0] , ( Frame) arg , ( Environment) state[1] , ( Globals) state[2]);
break;
case 0:
ret = BindTailFrame(( Compound) state[0] , ( Frame) arg , ( Environment) state[1] , ( Globals) state[2]);
break;
}
return ret;
}
/// <summary>
/// A copy keeps the rule id and takes the new environment; null is passed for globals because the
/// constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new RuleClosure(closureid, env, null);
}
/// <summary>
/// Binds the single argument, adjoins the resulting frame to the closure's own environment, and
/// runs the body selected by closureid.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable ret = null;
Flowable single = null;
switch (closureid) {
case 3:
single = BindSingleOperand(args, env, globals);
if (single != KStream.theEmptyStream) {
ret = ExpandAndApplyOperands(env.adjoin( single.getHead() as Frame), globals);
}
break;
case 2:
single = BindSingleClauseOperand(args, env, globals);
if (single != KStream.theEmptyStream) {
ret = EvaluateClauseTwo(env.adjoin( single.getHead() as Frame), globals);
}
break;
case 1:
single = BindFirstOperandThree(args, env, globals);
if (single != KStream.theEmptyStream) {
ret = EvaluateClauseOneAlt(env.adjoin( single.getHead() as Frame), globals);
}
break;
case 0:
single = BindSingleFrameTwo(args, env, globals);
if (single != KStream.theEmptyStream) {
ret = EvaluateTailClause(env.adjoin( single.getHead() as Frame), globals);
}
break;
};
// Arity mismatch: if exp is CallXOperator the result is theEmptyStream, any other symbol is
// returned as is, and any non-symbol raises OutOfTheLanguageException.
if (single == KStream.theEmptyStream) {
if (exp == SymbolCatalog.CallXOperator) {
ret = KStream.theEmptyStream;
} else if (exp is SymbolAtom) {
ret = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
return ret;
}
}
}
