/*
 * Builds the final argument form for one parameter of a routine and decides whether its type
 * expression names one of several special type forms. Execute reads and writes shared environment
 * variables such as T, A, SolvedArgs, SolvedArgType, PrevMsgs and IsByValFlag, and forces each
 * step before the next, so later steps see values set by earlier ones. Execute resolves a type,
 * may log a message when the type changed, advances SolvedArgs by one entry, and returns an AmpArg
 * form. HasSolution feeds the head of T through EvaluateAndInterleave and the clause matchers,
 * each of which yields the caller's frame as one solution or the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace TyperCorrector {
public partial class TypeCorrectionRule : ClosureAtom {
/// <summary>
/// The only value returned is the AmpArg form built at the end. Every other result is kept in
/// environment variables, so the order of the steps matters: SolvedArgs is read while the type is
/// solved and is advanced only afterwards.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Keeps the incoming type in OrigTypeValue. T itself is never reassigned here, so both the change
// check and the log message later compare against this unmodified type.
env.setVariable(SymbolCatalog.OrigTypeValue, env.lookupVariable(SymbolCatalog.T)).forceAllSolutions();
env.setVariable(SymbolCatalog.CurrentArgName, env.lookupVariable(SymbolCatalog.A)).forceAllSolutions();
// Puts the current argument name together with the names already gathered in ArgNames, using
// ConsSegment, and stores the result back into ArgNames.
env.setVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.ArgNames).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
// Asks GetExternalArgumentType for a type for this argument, given the routine's SymbName, the
// argument name A and the Args list.
env.setVariable(SymbolCatalog.ExternalArgumentType, env.lookupVariable(SymbolCatalog.GetExternalArgumentType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
// typeKnown is TRUE exactly when IsNull returns a false head, that is, when an external type was
// found.
var typeKnown = env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExternalArgumentType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE;
// With an external type, z15601 gives the result. Otherwise SolvedArgType is assigned. m5588 must
// succeed and SolvedArgs must be non-empty before m5584 runs, and that outcome is passed through
// internal function 28. If this yields a false head, SolvedArgType becomes z15523's result when
// z15527 succeeds, or falls back to the unchanged T. If it yields anything else, m5544 supplies
// the type.
var solveResult = typeKnown.getHead() != Globals.FALSE ? z15601(env, globals) : Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.setVariable(SymbolCatalog.SolvedArgType, (m5588(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? m5584(env, globals) : Globals.FALSE).flatmap(new GenericInternalFunction(this, 28, new object[] { env, globals })).getHead() == Globals.FALSE ? (z15527(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.T) : z15523(env, globals)) : m5544(env, globals));
solveResult.forceAllSolutions();
// outsideAsp inverts the Asp check, so the change report below can happen only when Asp yields a
// false head.
var outsideAsp = env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE;
// A change is reported only when all of these hold: outside Asp, not ProcessingSkeleton, IsBody
// set, T not equal to SolvedArgType, and z15607 failing and then passing internal function 30. On
// a change, a LogEwi message built from SubArg, SymbName, A and the plain strings of the old and
// new types is combined with PrevMsgs. Next, if HasSolution finds T to be a special type form and
// IsLastTypeArray is set, z15611 runs.
var typeChanged = outsideAsp.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsBody).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.T).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : (z15607(env, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).flatmap(new GenericInternalFunction(this, 30, new object[] { env, globals }));
(typeChanged.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.SubArg).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
(((HasSolution(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead() == Globals.FALSE ? Globals.TRUE : z15611(env, globals))).forceAllSolutions();
// Consumes one solved entry. A non-empty SolvedArgs is replaced by its SegmentRest, and an empty
// one stays empty, so running out of entries never fails here.
env.setVariable(SymbolCatalog.SolvedArgs, env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.SolvedArgs)).forceAllSolutions();
((env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.IsByValFlag, env.lookupVariable(SymbolCatalog.IsByVal).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsByValFlag) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpByVal).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
// The step just above this one changes IsByValFlag only when Asp succeeds, setting it to a segment
// holding AmpByVal when IsByVal is set. The AmpArg arguments are then the IsOptional and
// IsByValFlag segments appended, followed by SolvedArgType and A. DefaultValue is appended after A
// only when HasDefaultValue is set.
return env.lookupVariable(SymbolCatalog.HasDefaultValue).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpArg).apply(env.lookupVariable(SymbolCatalog.IsOptional).crossAppend(env.lookupVariable(SymbolCatalog.IsByValFlag).crossAppend(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.AmpArg).apply(env.lookupVariable(SymbolCatalog.IsOptional).crossAppend(env.lookupVariable(SymbolCatalog.IsByValFlag).crossAppend(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(env.lookupVariable(SymbolCatalog.DefaultValue).crossAppend(Compound.nil))))), null, globals);
}
/// <summary>
/// Returns TRUE or FALSE depending on whether the head of T matches any clause, starting from an
/// empty frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
var head = env.lookupVariable(SymbolCatalog.T).getHead();
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
// The comparison is by reference against theEmptyStream. Only that exact object counts as no
// match, and any other stream counts as a solution.
return EvaluateAndInterleave(head, frame, env, globals) == KStream.theEmptyStream ? Globals.FALSE : Globals.TRUE;
}
/// <summary>
/// Combines the solutions of the eighth clause (AmpAny) with a deferred GenericPromise that carries
/// the expression and the original frame. The promised part is computed only when the interleaved
/// stream reaches it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
var cframeExtra = cframe;
Flowable guard29 = null;
return (guard29 = MatchEighthClause(exp, cframe, env, globals)).interleave(new GenericPromise(this, 37, new object[] { exp, cframeExtra, env, globals }));
}
/// <summary>
/// Each Evaluate…Clause method passes its arguments unchanged to the Match…Clause method of the
/// same number.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchFirstClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSecondClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchThirdClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchFourthClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchFifthClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSixthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSixthClause(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeventhClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSeventhClause(exp, cframe, env, globals);
}
/// <summary>
/// Matches an AmpArray form with exactly one argument. A null result from wfeFunctorCheckExpression
/// means the functor differs, and the empty stream is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) == null ? KStream.theEmptyStream : CheckFirstClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
/// <summary>
/// On a match the incoming frame is returned unchanged as the single solution, so no bindings are
/// added. For example, the tail (x) of an AmpArray form with one argument is non-nil and its cdr is
/// nil, so it matches. An empty tail fails, and the tail (x y) fails because its cdr is not nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp != Compound.nil && exp.cdr == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpVariant form only when it has no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) == null ? KStream.theEmptyStream : CheckSecondClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Any argument at all makes the tail non-nil, which gives the empty stream. This nil check, which
// accepts only a form with no arguments, is the same in the third to seventh tail checks.
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpVoidArg form with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoidArg)) == null ? KStream.theEmptyStream : CheckThirdClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpVoid form with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) == null ? KStream.theEmptyStream : CheckFourthClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpObject form with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) == null ? KStream.theEmptyStream : CheckFifthClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpNothing form with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNothing)) == null ? KStream.theEmptyStream : CheckSixthClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpEmpty form with no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEmpty)) == null ? KStream.theEmptyStream : CheckSeventhClauseTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhClauseTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return exp == Compound.nil ? (Flowable)cframe : KStream.theEmptyStream;
}
/// <summary>
/// Matches an AmpAny form. Unlike the other clauses, its argument list is handed to m5618 instead
/// of being checked for length here, so what arguments it accepts depends on m5618.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpAny)) == null ? KStream.theEmptyStream : m5618(((Compound)(object)exp).cdr, cframe, env, globals);
}
}
}
