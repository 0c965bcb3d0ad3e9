/*
 * Implements part of a backtracking pattern matcher over s-expressions whose results are streams
 * of binding frames. KStream.theEmptyStream means no match, and a success yields a Frame, or a
 * stream of frames, extended with Binding entries. Most Match methods check one shape, usually a
 * functor head via WfeHelper.wfeFunctorCheckExpression and then an argument count, and hand the
 * argument list down a chain such as MatchExpression, MatchFunctorTail, MatchList, MatchFunctor,
 * MatchPair, MatchTail, MatchBindings. Alternatives are combined by flatmap with
 * GenericInternalFunction continuations and by interleave with GenericPromise objects that carry
 * the arguments the deferred step needs. Guards such as ContinueMatch and ContinueBindings adjoin
 * a candidate frame to the environment, run a test there, and keep or drop the frame depending on
 * whether the test yields Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
 public partial class AmbClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Searches for a segment starting at iseg. At each position it tries MatchSequence on the
    /// remaining list exp with S2 bound to the segment, and on the first non-empty result returns
    /// it interleaved with a promise for further alternatives. Example: with exp=(a b c), a failure
    /// at (a b c) moves exp and the segment end to (b c); if MatchSequence succeeds there, that
    /// result is returned and later positions are left to the promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeated(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Keeps the frame without the S2 binding, because the promise is given this original frame, not
// the extended one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame osegframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable partialmatch = null;
// The segment object is created once, and its end is moved by setEnd below instead of adding a new
// S2 binding on each iteration.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp)));
while (!(exp == Compound.nil))
{
// Failure is signalled only by the shared theEmptyStream instance, so this is a reference
// comparison.
if ((partialmatch = MatchSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Returns at the first position that matches; the promise captures that same exp, so the deferred
// branch continues from it.
return (partialmatch.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new GenericPromise(this, 46, new object[] { exp, iseg, osegframe, env, globals }) )));
}
exp = exp.cdr;
// Moves the segment end to the new remaining list after the element that was just skipped.
temp.setEnd(exp);
};
// Reached only when exp is nil, so MatchSequence returns theEmptyStream here.
return MatchSequence(exp, cframe, env, globals);
}// end of method MatchRepeated in class AmbClosure
/// <summary>
/// Binds Stat to the first element, filters that frame through ContinueMatch, and flatmaps each
/// surviving frame into a continuation that carries the rest of the list. An empty list never
/// matches.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Compound.nil))
{
return (ContinueMatch(BindPatternVariable(exp.car, cframe, env, globals), env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 45, new object[] { exp.cdr, env, globals }) )));
}
else
{
return KStream.theEmptyStream;
}
}// end of method MatchSequence in class AmbClosure
/// <summary>
/// Binds S3 to the whole list exp as a single segment ending at nil and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhole(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindWholeSegment(exp, exp, cframe, env, globals);
}// end of method MatchWhole in class AmbClosure
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe.addBinding(new Binding(ParserSymbols.S3, new SegmentAtom(exp, Compound.nil))));
}// end of method BindWholeSegment in class AmbClosure
/// <summary>
/// Guard step. An empty input stays empty; otherwise the frame is adjoined to env and TestNegation
/// decides whether it is kept.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((matchresult == KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
Flowable env1 = null;
// The cast requires a non-empty matchresult to be a Frame, as produced by addBinding in
// BindPatternVariable.
env1 = TestNegation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
if ((env1 == KStream.theEmptyStream))
{
env1 = KStream.theEmptyStream;
}
else if ((env1.isSingletonStream()))
{
// Compares against the Globals.FALSE instance itself, so only that object rejects; any other
// singleton keeps the original frame, not the test's value.
if ((env1 != Globals.FALSE))
{
env1 = matchresult;
}
else
{
env1 = KStream.theEmptyStream;
}
}
else
{
// For a test result with more than one element, each element goes through a continuation that
// carries the original frame.
env1 = env1.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 44, new object[] { matchresult }) ));
}
return env1;
}// end of method ContinueMatch in class AmbClosure
/// <summary>
/// Yields Globals.FALSE when the Stat value passes the CheckType test, and otherwise the result of
/// MatchArgs. For example, a Stat value accepted by AMHelper.isType gives FALSE without running
/// MatchArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Flowable negation = null;
if (MatchesPattern(env, globals).getHead () != Globals.FALSE)
{
negation = Globals.FALSE;
}
else
{
negation = Globals.TRUE;
}
// negation is always TRUE or FALSE, so this only selects whether MatchArgs runs.
return (negation.getHead () == Globals.FALSE? Globals.FALSE: MatchArgs(env, globals));
}// end of method TestNegation in class AmbClosure
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe.addBinding(new Binding(ParserSymbols.Stat, exp)));
}// end of method BindPatternVariable in class AmbClosure
/// <summary>
/// Reads the Stat value from env and reports TRUE or FALSE depending on whether CheckType returns
/// anything other than theEmptyStream. The frame starts as PairFrame.nil, and whatever CheckType
/// returns is discarded.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// getHead takes the first value of the binding's stream; MatchArgs reads Stat the same way.
Sexp expr = env.lookupVariable(ParserSymbols.Stat).getHead ();
Flowable matchresult = null;
Frame cframe = PairFrame.nil;
if ((matchresult = CheckType(expr, cframe, env, globals)) != KStream.theEmptyStream)
{
return Globals.TRUE;
}
return Globals.FALSE;
}// end of method MatchesPattern in class AmbClosure
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// On success the given frame is returned unchanged, and the caller treats that as a match.
if ((AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals)))
{
return cframe;
}
return KStream.theEmptyStream;
}// end of method CheckType in class AmbClosure
/// <summary>
/// Applies MatchSchArgs to the Stat value with a matcher list that resolves through env, then
/// flatmaps the results through SchMatcherInternalFunction keyed by Sch. Any non-empty outcome
/// gives TRUE; the frames themselves are dropped.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Sexp expr = env.lookupVariable(ParserSymbols.Stat).getHead ();
Flowable matchresult = null;
Frame cframe = PairFrame.nil;
// Two separate SchMatcherFuncList instances are built, one for the initial apply and one for the
// flatmap step.
if ((matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new AmbClosure.EnvironmentMatcher(env), null), expr, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new AmbClosure.EnvironmentMatcher(env), null), expr, env))) != KStream.theEmptyStream)
{
return Globals.TRUE;
}
return Globals.FALSE;
}// end of method MatchArgs in class AmbClosure
/// <summary>
/// Takes each frame from MatchInterleaved and flatmaps it into a continuation that also carries
/// exp, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Flowable iseg = null;
iseg = MatchInterleaved(exp, cframe, env, globals);
return (iseg.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 43, new object[] { exp, env, globals }) )));
}// end of method MatchChoice in class AmbClosure
/// <summary>
/// Binds Declaration to exp without any check and returns the extended frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe.addBinding(new Binding(ParserSymbols.Declaration, exp)));
}// end of method BindItem in class AmbClosure
/// <summary>
/// Combines the matches from MatchOptional with a deferred alternative built from the same exp and
/// the incoming frame. That alternative is passed to interleave as a Forzable promise instead of
/// being computed here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame osegframe = cframe;
Flowable xquanframe = null;
xquanframe = MatchOptional(exp, cframe, env, globals);
return (xquanframe.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new GenericPromise(this, 42, new object[] { exp, osegframe, env, globals }) )));
}// end of method MatchInterleaved in class AmbClosure
/// <summary>
/// Entry point for the VariableKeyword shape; it delegates directly to MatchFunctorTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (MatchFunctorTail(exp, cframe, env, globals));
}// end of method MatchExpression in class AmbClosure
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A non-null result is the checked form and is cast to Compound so its cdr gives the arguments;
// null means exp lacks the expected functor.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
{
return (MatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchFunctorTail in class AmbClosure
/// <summary>
/// Matches the first argument with MatchFunctor and continues with the rest through a continuation.
/// An empty argument list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Compound.nil))
{
return (MatchFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }) )));
}
else
{
return KStream.theEmptyStream;
}
}// end of method MatchList in class AmbClosure
/// <summary>
/// Succeeds only for a one-element list and binds VarType to that element: (t) binds t, while () or
/// (t u) give theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
return (cframe.addBinding(new Binding(ParserSymbols.VarType, exp.car)));
}
else
{
return KStream.theEmptyStream;
}
}// end of method BindSingle in class AmbClosure
/// <summary>
/// Accepts a VarKeyword form and hands its arguments to MatchPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
{
return (MatchPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchFunctor in class AmbClosure
/// <summary>
/// Requires exactly two arguments. The first is bound as VarName and the second must pass
/// MatchTail. For example, (n init) binds VarName to n and then matches init, while (n) or (n a b)
/// fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Compound.nil))
{
// The binding is added before the length check; if that check fails, the extended frame is simply
// dropped.
cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
{
return MatchTail(exp.car, cframe, env, globals);
}
return KStream.theEmptyStream;
}// end of method MatchPair in class AmbClosure
/// <summary>
/// Accepts an InitValue form and matches its arguments with MatchBindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
{
return (MatchBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchTail in class AmbClosure
/// <summary>
/// Requires exactly one argument, binds it as Expr, and then applies the ContinueBindings guard.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
return (ContinueBindings(BindFirst(exp.car, cframe, env, globals), env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchBindings in class AmbClosure
/// <summary>
/// Uses the same keep-or-drop logic as ContinueMatch, but the test run with the frame adjoined is
/// TestLookup.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueBindings(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((matchresult == KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
Flowable env1 = null;
env1 = TestLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
if ((env1 == KStream.theEmptyStream))
{
env1 = KStream.theEmptyStream;
}
else if ((env1.isSingletonStream()))
{
if ((env1 != Globals.FALSE))
{
env1 = matchresult;
}
else
{
env1 = KStream.theEmptyStream;
}
}
else
{
env1 = env1.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 40, new object[] { matchresult }) ));
}
return env1;
}// end of method ContinueBindings in class AmbClosure
/// <summary>
/// Calls the procedure bound to IsEqual with the result of calling Nothing on no arguments and the
/// Expr value. It returns FALSE when IsEqual's head is not Globals.FALSE, and TRUE otherwise, so a
/// frame survives only when IsEqual yields Globals.FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The argument list is built with crossCons from the looked-up values, and only the head of
// IsEqual's result is tested.
if ((env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Nothing).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(Compound.nil)), (Flowable) null, globals).getHead () != Globals.FALSE))
{
return Globals.FALSE;
}
else
{
return Globals.TRUE;
}
}// end of method TestLookup in class AmbClosure
/// <summary>
/// Binds Expr, which TestLookup later reads back through the environment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe.addBinding(new Binding(ParserSymbols.Expr, exp)));
}// end of method BindFirst in class AmbClosure
/// <summary>
/// Accepts a VariableList form whose arguments are checked by MatchFirstElement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableList)) != null)
{
return (MatchFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchOptional in class AmbClosure
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Exactly one argument is required: (x) proceeds with x, while () and (x y) fail.
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
return (MatchItem(exp.car, cframe, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}// end of method MatchFirstElement in class AmbClosure
/// <summary>
/// Accepts a VariableKeyword form and processes its arguments through MatchEach.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
{
return (MatchEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
}// end of method MatchItem in class AmbClosure
/// <summary>
/// Evaluates the first argument with EvaluateBindingForm and flatmaps each resulting frame into a
/// continuation over the rest. An empty list yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Compound.nil))
{
return (EvaluateBindingForm(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }) )));
}
else
{
return KStream.theEmptyStream;
}
}// end of method MatchEach in class AmbClosure
/// <summary>
/// Applies the same one-element rule as BindSingle: it binds VarType to the sole element and
/// otherwise fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
{
return (cframe.addBinding(new Binding(ParserSymbols.VarType, exp.car)));
}
else
{
return KStream.theEmptyStream;
}
}// end of method BindSingleton in class AmbClosure
}// end of class AmbClosure
}
