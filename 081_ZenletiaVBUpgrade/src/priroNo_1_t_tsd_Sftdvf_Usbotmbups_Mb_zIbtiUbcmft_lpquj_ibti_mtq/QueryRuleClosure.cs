/*
 * Implements four rule bodies of a pattern-matching Lisp runtime as one closure type, and the
 * closure id given at construction picks which rule runs. apply matches the argument list against
 * a fixed pattern, building a frame of variable bindings; on a match it evaluates the rule body in
 * the closure environment extended by that frame. It does this either directly or, when the caller
 * passes the CallXOperator marker, lazily by flat-mapping over the frames with a callback into
 * call. Rule 3 resolves a type's full name, alias module and definition into an Epair; rule 0
 * rebuilds an enum definition by mapping rule-1 closures over its fields; rule 2 wraps one Epair
 * with a fixed-up definition in a segment. Matchers return the empty stream on failure, which
 * apply turns into the empty stream, the unchanged symbol, or an exception.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq {
/// <summary>
/// The inherited env is the environment every rule body extends with its match frame; closureid,
/// set once in the constructor, selects the rule in apply.
/// </summary>
[System.Serializable()]
public class QueryRuleClosure : ClosureAtom {
/// <summary>
/// Argument pattern for rule 3: exactly two elements, the first passing AMHelper.isType for
/// TvbsldVbTypeInfo. On success it returns a frame binding PTypeInfo to the first and TypeKind to
/// the second; on any mismatch it returns the empty stream.
/// </summary>
public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
bool orCond = false;
orCond = !((exp).Length() == 2);
if (!orCond) {
// Only reached when the length is 2, so car exists; the type test runs after the length test.
orCond = !AMHelper.isType(LispSymbolCatalog.TvbsldVbTypeInfo, (exp).car, env, globals);
}
if (orCond) { return KStream.theEmptyStream; }
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, (((exp).car) as Flowable)));
exp = (exp).cdr;
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.TypeKind, (((exp).car) as Flowable)));
exp = (exp).cdr;
return cframe;
}
/// <summary>
/// Defines FullName by passing StringAppend, in order, the type library's KGetName result, the dot
/// atom and the type's own KGetName result, each fetched by calling methods on PTypeInfo. The
/// define is forced at once so FullName exists before the body sequence reads it.
/// </summary>
public Flowable EvalDefineCall(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbolCatalog.FullName, (env.lookupVariable(LispSymbolCatalog.StringAppend)).apply((MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).crossCons(((Sexp)SexpressionAtoms.DotAtom).crossCons((MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).crossCons(((Compound.nil) as Flowable)))), (Flowable)null, globals))).forceAllSolutions();
// When TypeKind equals TypeKindAlias, the alias path EvalBodySequence runs. Otherwise the inner
// test is on the constant TRUE, and its non-FALSE branch returns CreateTypeInfoEpairNoAlias
// applied to PTypeInfo and TypeKind.
return ((env.lookupVariable(LispSymbolCatalog.EqualOp)).apply((env.lookupVariable(LispSymbolCatalog.TypeKind)).crossCons((env.lookupVariable(LispSymbolCatalog.TypeKindAlias)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).getHead() == Globals.FALSE ? (((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : (env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpairNoAlias)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.TypeKind)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)) : EvalBodySequence(env, globals);
}
/// <summary>
/// Seeds AliasPTypeInfo from the alias type's type info, AliasTypeKind as the one atom and
/// Definition as nil, then runs forced steps in order. If the proxy of the alias info passes
/// DiamondSymbol against zero, EvalAssignStep runs; ModuleSymbol then comes from EvalAdjoinResult.
/// While Definition is still null, CheckNotEmptyThenTest runs, and if it is null after that,
/// TypeDefinitionShift() fills it. Later null tests read what earlier steps wrote, so the order
/// matters.
/// </summary>
public Flowable EvalBodySequence(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbolCatalog.AliasPTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetVbTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetAliasType, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).apply(((Compound.nil) as Compound), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.AliasTypeKind, (((SexpressionAtoms.OneAtom)) as Flowable))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.Definition, ((Compound.nil) as Flowable))).forceAllSolutions();
((((env.lookupVariable(LispSymbolCatalog.DiamondSymbol)).apply((MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).crossCons(((Sexp)SexpressionAtoms.ZeroAtom).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : EvalAssignStep(env, globals))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.ModuleSymbol, EvalAdjoinResult(env, globals))).forceAllSolutions();
((((env.lookupVariable(LispSymbolCatalog.IsNull)).apply((env.lookupVariable(LispSymbolCatalog.Definition)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : CheckNotEmptyThenTest(env, globals))).forceAllSolutions();
((((env.lookupVariable(LispSymbolCatalog.IsNull)).apply((env.lookupVariable(LispSymbolCatalog.Definition)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : env.setVariable(LispSymbolCatalog.Definition, (env.lookupVariable(LispSymbolCatalog.TypeDefinitionShift)).apply(((Compound.nil) as Compound), (Flowable)null, globals)))).forceAllSolutions();
// Pairs ModuleSymbol, from EvalAdjoinResult or replaced by FullName in ProcessSecondStep, with
// Definition, from EvalLookupStep, ProcessSecondStep or the TypeDefinitionShift fallback.
return (env.lookupVariable(LispSymbolCatalog.Epair)).apply((env.lookupVariable(LispSymbolCatalog.ModuleSymbol)).crossCons((env.lookupVariable(LispSymbolCatalog.Definition)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals);
}
/// <summary>
/// Looks up AliasType in AliasesTable keyed by FullName via GetHash; the define is forced before
/// the null test below.
/// </summary>
public Flowable CheckNotEmptyThenTest(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbolCatalog.AliasType, (env.lookupVariable(LispSymbolCatalog.GetHash)).apply((env.lookupVariable(LispSymbolCatalog.FullName)).crossCons((env.lookupVariable(LispSymbolCatalog.AliasesTable)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals))).forceAllSolutions();
// Double negation of IsNull: a null AliasType yields TRUE and stops here, leaving Definition
// unchanged; a non-null one continues to ProcessSecondStep.
return ((((env.lookupVariable(LispSymbolCatalog.IsNull)).apply((env.lookupVariable(LispSymbolCatalog.AliasType)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals)).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : (Flowable)Globals.TRUE)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : ProcessSecondStep(env, globals);
}
/// <summary>
/// AliasDefinition is fetched from SymbolTableGlobal by calling GetTypeSymbol with AliasType. If it
/// is a MultipleHashtableShift form, ModuleSymbol is replaced by FullName.
/// </summary>
public Flowable ProcessSecondStep(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbolCatalog.AliasDefinition, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeSymbol, env.lookupVariable(LispSymbolCatalog.SymbolTableGlobal)).apply((env.lookupVariable(LispSymbolCatalog.AliasType)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals))).forceAllSolutions();
((TestSegmentMatch(env, globals)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : env.setVariable(LispSymbolCatalog.ModuleSymbol, env.lookupVariable(LispSymbolCatalog.FullName))).forceAllSolutions();
// Unless AliasDefinition equals the UnresolvedTypeMarker() result, Definition becomes
// FixAliasDefinitionForEnums(PTypeInfo, AliasDefinition). When they are equal, TRUE is returned
// and Definition stays nil, so the caller's fallback applies.
return ((((env.lookupVariable(LispSymbolCatalog.IsEqual)).apply((env.lookupVariable(LispSymbolCatalog.AliasDefinition)).crossCons(((env.lookupVariable(LispSymbolCatalog.UnresolvedTypeMarker)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : (Flowable)Globals.TRUE)).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : env.setVariable(LispSymbolCatalog.Definition, (env.lookupVariable(LispSymbolCatalog.FixAliasDefinitionForEnums)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.AliasDefinition)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals));
}
/// <summary>
/// Only the head of AliasDefinition is tested; the frame the match builds is thrown away, and only
/// whether it is non-empty counts.
/// </summary>
public Flowable TestSegmentMatch(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(LispSymbolCatalog.AliasDefinition).getHead();
Frame cframe = PairFrame.nil;
if (MatchSexpWithFrame(exp, cframe, env, globals) != KStream.theEmptyStream) {
return Globals.TRUE;
} else {
return Globals.FALSE;
}
}
/// <summary>
/// wfeFunctorCheckExpression yields the expression when its functor is MultipleHashtableShift and
/// null otherwise; only then are the arguments matched.
/// </summary>
public Flowable MatchSexpWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.MultipleHashtableShift) as Sexp)) != null) { return MatchTailSegment((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
return BuildSegmentFrame(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Rest to a segment holding all remaining arguments. This step has no failure case, so an
/// empty argument list still matches.
/// </summary>
public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Rest, new SegmentAtom(exp, ((Compound.nil) as Compound)) as Flowable));
return cframe;
}
/// <summary>
/// Calls CreateTypeInfoEpairNoAlias with PTypeInfo and the current AliasTypeKind, which is the one
/// atom unless EvalAssignStep replaced it, and expects an Epair of exactly two parts back.
/// </summary>
public Flowable EvalAdjoinResult(Environment env, Globals globals) {
Sexp exp = ((env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpairNoAlias)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.AliasTypeKind)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).getHead();
Frame cframe = PairFrame.nil;
Flowable frames = MatchWfeExpression(exp, cframe, env, globals);
if (frames != KStream.theEmptyStream) {
// The adjoined environment is local to this method; only ModuleSymbol is read back from it.
env = env.adjoin((Frame)(object)frames.getHead());
return env.lookupVariable(LispSymbolCatalog.ModuleSymbol);
} else {
// Any other result shape gives this atom as the module instead of a failure.
return SexpressionAtoms.UnresolvedAliasModuleAtom;
}
}
public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.Epair) as Sexp)) != null) { return BindKeyValuePair((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two arguments: the first is bound as ModuleSymbol, the second as Definition;
/// any other count fails with the empty stream.
/// </summary>
public Flowable BindKeyValuePair(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp).Length() == 2) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.ModuleSymbol, (((exp).car) as Flowable)));
exp = (exp).cdr;
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Definition, (((exp).car) as Flowable)));
exp = (exp).cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Replaces AliasTypeKind with the alias info's GetTypeKind result before EvalLookupStep runs. The
/// later EvalAdjoinResult in the body sequence also sees this replaced value.
/// </summary>
public Flowable EvalAssignStep(Environment env, Globals globals) {
env.setVariable(LispSymbolCatalog.AliasTypeKind, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo)).apply(((Compound.nil) as Compound), (Flowable)null, globals)).forceAllSolutions();
return (Flowable)EvalLookupStep(env, globals);
}
public Flowable EvalLookupStep(Environment env, Globals globals) {
// Builds an Epair from the alias type info and its kind via CreateTypeInfoEpair, then destructures
// it with MatchWfeExpressionAlt.
Sexp exp = ((env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpair)).apply((env.lookupVariable(LispSymbolCatalog.AliasPTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.AliasTypeKind)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).getHead();
Frame cframe = PairFrame.nil;
Flowable frames = MatchWfeExpressionAlt(exp, cframe, env, globals);
if (frames != KStream.theEmptyStream) {
env = env.adjoin((Frame)(object)frames.getHead());
// Fixes the target definition against the original PTypeInfo, not the alias info, and stores it in
// Definition.
return env.setVariable(LispSymbolCatalog.Definition, (env.lookupVariable(LispSymbolCatalog.FixAliasDefinitionForEnums)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.TargetTypeDefinition)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals));
} else {
// On no match, nil is returned and Definition keeps its nil seed, so the later null tests still
// fire.
return Compound.nil;
}
}
public Flowable MatchWfeExpressionAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.Epair) as Sexp)) != null) { return BindAlternateKeyValue((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two arguments, bound as TargetTypeName and TargetTypeDefinition; any other
/// count fails.
/// </summary>
public Flowable BindAlternateKeyValue(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp).Length() == 2) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.TargetTypeName, (((exp).car) as Flowable)));
exp = (exp).cdr;
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.TargetTypeDefinition, (((exp).car) as Flowable)));
exp = (exp).cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Argument pattern for rule 2: exactly two elements, the second a segment holding one Epair of two
/// parts. For example (p &lt;segment (Epair a d)&gt;) binds PTypeInfo=p, PlaceholderSymbol=a and
/// TypeDefinition=d.
/// </summary>
public Flowable ParseFirstArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
bool orCond = false;
orCond = (exp) == Compound.nil;
if (!orCond) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, (((exp).car) as Flowable)));
exp = (exp).cdr;
} else {
return KStream.theEmptyStream;
}
// After the first element is consumed, exactly one must remain: nil or a non-nil tail both fail.
orCond = ((exp) == Compound.nil || !(((exp).cdr) == Compound.nil));
if (!orCond) {
return (Flowable)MatchSegmentAtom((exp).car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// The second argument must be a SegmentAtom; its contents, not the atom itself, are matched
/// further.
/// </summary>
public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is SegmentAtom) {
return MatchSingletonSegment((((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only when the segment holds exactly one element; empty or longer segments fail.
/// </summary>
public Flowable MatchSingletonSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(((exp) == Compound.nil ? true : !(((exp).cdr) == Compound.nil)))) {
return (Flowable)MatchFunctorHead((exp).car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.Epair) as Sexp)) != null) { return BindSecondKeyValue((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two arguments, bound as PlaceholderSymbol and TypeDefinition.
/// </summary>
public Flowable BindSecondKeyValue(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp).Length() == 2) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PlaceholderSymbol, (((exp).car) as Flowable)));
exp = (exp).cdr;
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.TypeDefinition, (((exp).car) as Flowable)));
exp = (exp).cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Returns a segment of one Epair: PlaceholderSymbol paired with TypeDefinition after
/// FixAliasDefinitionForEnums against PTypeInfo.
/// </summary>
public Flowable EvalQueryCall(Environment env, Globals globals) {
return (env.lookupVariable(LispSymbolCatalog.Segment)).apply(((env.lookupVariable(LispSymbolCatalog.Epair)).apply((env.lookupVariable(LispSymbolCatalog.PlaceholderSymbol)).crossCons(((env.lookupVariable(LispSymbolCatalog.FixAliasDefinitionForEnums)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons((env.lookupVariable(LispSymbolCatalog.TypeDefinition)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals);
}
/// <summary>
/// Argument pattern for rule 0: exactly two elements, the second a TypeDefinitionShift form whose
/// first argument is equalp to the enum atom. For example (p (TypeDefinitionShift Enum f1 f2))
/// binds PTypeInfo=p and EnumFields to the segment (f1 f2).
/// </summary>
public Flowable ParseSegmentArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
bool orCond = false;
orCond = (exp) == Compound.nil;
if (!orCond) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, (((exp).car) as Flowable)));
exp = (exp).cdr;
} else {
return KStream.theEmptyStream;
}
orCond = ((exp) == Compound.nil || !(((exp).cdr) == Compound.nil));
if (!orCond) {
return (Flowable)MatchFunctorCheck((exp).car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.TypeDefinitionShift) as Sexp)) != null) { return SkipFirstIfNotEqualp((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
public Flowable SkipFirstIfNotEqualp(Compound exp, Frame cframe, Environment env, Globals globals) {
// An empty argument list, or a first argument other than the enum atom, fails; otherwise the enum
// atom is skipped.
if (!(((exp) == Compound.nil ? true : !((exp).car).equalp((Sexp)SexpressionAtoms.EnumAtom)))) {
exp = (exp).cdr;
} else {
return KStream.theEmptyStream;
}
return (Flowable)BuildSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// Whatever follows the enum atom becomes EnumFields, including an empty segment when there are no
/// fields.
/// </summary>
public Flowable BuildSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.EnumFields, new SegmentAtom(exp, ((Compound.nil) as Compound)) as Flowable));
return cframe;
}
/// <summary>
/// NewType is defined in this environment before the rule-1 closure is built on it. Each field's
/// EvalCombineResults therefore reads this NewType.
/// </summary>
public Flowable EvalSetupRules(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbolCatalog.NewType, (env.lookupVariable(LispSymbolCatalog.CreateTypeExpression)).apply((env.lookupVariable(LispSymbolCatalog.PTypeInfo)).crossCons(((Compound.nil) as Flowable)), (Flowable)null, globals))).forceAllSolutions();
// Rebuilds TypeDefinitionShift with the enum atom followed by the mapped fields. crossAppend onto
// nil splices the mapped results in as separate arguments rather than one nested list.
return (env.lookupVariable(LispSymbolCatalog.TypeDefinitionShift)).apply(((Sexp)SexpressionAtoms.EnumAtom).crossCons(((env.lookupVariable(LispSymbolCatalog.MapSegment)).apply((new QueryRuleClosure(1, env, globals)).crossCons((env.lookupVariable(LispSymbolCatalog.EnumFields)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).crossAppend(((Compound.nil) as Flowable))), (Flowable)null, globals);
}
/// <summary>
/// Argument pattern for rule 1: exactly one argument of shape (Epair name (Epair type value)); any
/// other count fails.
/// </summary>
public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(((exp) == Compound.nil ? true : !(((exp).cdr) == Compound.nil)))) {
return (Flowable)MatchWfeFunctorA((exp).car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWfeFunctorA(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.Epair) as Sexp)) != null) { return ParseBindingPair((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// The outer Epair's arguments must be a name followed by exactly one more element, which must
/// itself be an Epair.
/// </summary>
public Flowable ParseBindingPair(Compound exp, Frame cframe, Environment env, Globals globals) {
bool orCond = false;
orCond = (exp) == Compound.nil;
if (!orCond) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.NameKey, (((exp).car) as Flowable)));
exp = (exp).cdr;
} else {
return KStream.theEmptyStream;
}
orCond = ((exp) == Compound.nil || !(((exp).cdr) == Compound.nil));
if (!orCond) {
return (Flowable)MatchWfeFunctorB((exp).car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWfeFunctorB(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (LispSymbolCatalog.Epair) as Sexp)) != null) { return BindDualKeyValue((exp as Compound).cdr, cframe, env, globals); } else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// The inner Epair must have exactly two arguments, bound as TypeSymbol and ValueKey.
/// </summary>
public Flowable BindDualKeyValue(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp).Length() == 2) {
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.TypeSymbol, (((exp).car) as Flowable)));
exp = (exp).cdr;
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.ValueKey, (((exp).car) as Flowable)));
exp = (exp).cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rebuilds the field with the new type in place of its old TypeSymbol. For example (Epair a (Epair
/// t 3)) with NewType n gives (Epair a (Epair n 3)).
/// </summary>
public Flowable EvalCombineResults(Environment env, Globals globals) {
return (env.lookupVariable(LispSymbolCatalog.Epair)).apply((env.lookupVariable(LispSymbolCatalog.NameKey)).crossCons(((env.lookupVariable(LispSymbolCatalog.Epair)).apply((env.lookupVariable(LispSymbolCatalog.NewType)).crossCons((env.lookupVariable(LispSymbolCatalog.ValueKey)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals)).crossCons(((Compound.nil) as Flowable))), (Flowable)null, globals);
}
/// <summary>
/// Callback used by the flat-mapped streams in apply: arg's head is one match frame and state[0]
/// carries globals. Labels map 2 to EvalQueryCall, 1 to EvalSetupRules and 0 to EvalCombineResults;
/// any other label returns null. Each case writes the extended environment into the static
/// InternalFunction.addjoinresult before evaluating.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable result = null;
switch (label) {
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = EvalQueryCall(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = EvalSetupRules(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = EvalCombineResults(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
return result;
}
/// <summary>
/// Values 0 to 3 select a rule in apply; any other value matches no case.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env reaches the base class; globals is not stored, and each call receives it again.
/// </summary>
public QueryRuleClosure(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Matches args for the selected rule, then evaluates its body either directly in env extended by
/// the frame, or as a stream when exp is CallXOperator.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable frames = null;
object[] state;
switch (closureid) {
case 1:
frames = ParseSingleArgument(args, env, globals);
if (frames != KStream.theEmptyStream) {
// A plain call evaluates the single frame at once; the CallXOperator marker instead defers
// evaluation through flatmap and call.
if (exp != LispSymbolCatalog.CallXOperator) {
result = EvalCombineResults(env.adjoin((Frame)(object)frames.getHead()), globals);
} else {
state = new object[1];
state[0] = globals;
// Label 0 routes each frame to EvalCombineResults inside call.
result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
}
}
break;
case 3:
// Rule 3 has no stream branch: its body runs directly even when exp is CallXOperator.
frames = BindPairArguments(args, env, globals);
if (frames != KStream.theEmptyStream) {
result = EvalDefineCall(env.adjoin((Frame)(object)frames.getHead()), globals);
}
break;
case 2:
frames = ParseFirstArgument(args, env, globals);
if (frames != KStream.theEmptyStream) {
if (exp != LispSymbolCatalog.CallXOperator) {
result = EvalQueryCall(env.adjoin((Frame)(object)frames.getHead()), globals);
} else {
state = new object[1];
state[0] = globals;
// Label 2 routes each frame to EvalQueryCall.
result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
}
}
break;
case 0:
frames = ParseSegmentArgument(args, env, globals);
if (frames != KStream.theEmptyStream) {
if (exp != LispSymbolCatalog.CallXOperator) {
result = EvalSetupRules(env.adjoin((Frame)(object)frames.getHead()), globals);
} else {
state = new object[1];
state[0] = globals;
// Label 1 routes each frame to EvalSetupRules, so rule 0 and label 1 refer to the same body.
result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
}
}
break;
}
// On a failed match, the CallXOperator marker gets the empty stream, a symbol exp is returned
// unchanged, and anything else throws. An id outside 0 to 3 leaves frames null, skipping this
// block and returning null.
if (frames == KStream.theEmptyStream) {
if (exp == LispSymbolCatalog.CallXOperator) {
result = KStream.theEmptyStream;
} else if (exp is SymbolAtom) {
result = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// Keeps the same rule id but binds the copy to the given environment; passing null globals has no
/// effect because the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryRuleClosure(closureid, env, null);
}
}
}
#pragma warning restore 109
