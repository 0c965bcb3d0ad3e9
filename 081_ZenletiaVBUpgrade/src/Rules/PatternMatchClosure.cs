/*
 * Rewrites a pair of operands, held in the variables A and B, into one of five result expressions.
 * The choice depends on the pair value that the Epair function builds from them. apply picks a
 * body by closureid: id 2 runs the classifier through EvaluateEntry and EvaluateClauses, id 1
 * applies ConstExpression to Params, and id 0 returns AtomConstants.EmptyResult. EvaluateClauses
 * tries four matchers in a fixed order and falls back to a VbIs call; each matcher returns
 * KStream.theEmptyStream on failure or a Frame on success. Steps with several stages continue
 * through flatmap and interleave, using GenericInternalFunction and GenericPromise objects that
 * carry a label and a state array, and the runtime calls back into call(label, state, arg) to
 * resume the right step.
 */
using System;
namespace Zenletia.VBUpgrade.Rules
{
	/// <summary>
	/// Marked serializable so closure instances can pass through .NET serialization; closureid is
	/// the only field this class declares.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom { public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateClauses(env, globals);
}
/// <summary>
/// Classifies the pair and returns the stream of the expression built for it. The first matcher
/// whose result is not KStream.theEmptyStream decides the branch, so the order of the branches
/// matters. The first, second and fourth matchers all require the Epair functor and differ only in
/// what they check on the two elements. The third matcher also requires Epair but checks a type
/// form and an AmpNull form instead.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// crossCons builds the argument list (A B), ending in Compound.nil, and Epair is applied to it.
// The head of the resulting stream is the single value that every matcher below inspects, each
// starting from the empty frame cframe.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(CommonSymbols.Epair).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// First form: an Epair with exactly two elements, the first of type PVbControl and the second of
// type PActiveControl. MatchHeadPair adds no bindings, so the frame adjoined below is empty and A
// and B are looked up as they were before the match.
if ((result = MatchHeadPattern(pattern, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(CommonSymbols.Dot);
// ArrowRes is applied to the one-element list (A), and its stream becomes the first argument of
// the Dot call built below.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable idSymbol = env.lookupVariable(CommonSymbols.IdSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArgs;
// MemberAtomList is filled on first use with the one-element list (MemberAtom) and reused
// afterwards. This branch and the second branch share it, so a new Compound is built only when the
// cache is still null.
if (AtomConstants.MemberAtomList != null) memberArgs = AtomConstants.MemberAtomList; else {
memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.MemberAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
AtomConstants.MemberAtomList = memberArgs;
}
// Builds Dot(target, IdSymbol(memberArgs)). The argument list is target followed by the result of
// applying IdSymbol to memberArgs, ended by Compound.nil.
return dot.apply(target.crossCons(idSymbol.apply(memberArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} else if ((result = MatchBindingForm(pattern, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(CommonSymbols.Dot);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable idSymbol = env.lookupVariable(CommonSymbols.IdSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArgs;
if (AtomConstants.MemberAtomList != null) memberArgs = AtomConstants.MemberAtomList; else {
memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.MemberAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
AtomConstants.MemberAtomList = memberArgs;
}
return dot.apply(target.crossCons(idSymbol.apply(memberArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} else if ((result = MatchSecondForm(pattern, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// The frame adjoined here holds the binding of A to the pattern's first element, made by
// BindSecondFrame during the match.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(CommonSymbols.Dot);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable idSymbol = env.lookupVariable(CommonSymbols.IdSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArgs;
// Uses a separate cache, SecondMemberAtomList built from SecondMemberAtom, filled once in the same
// way as MemberAtomList.
if (AtomConstants.SecondMemberAtomList != null) memberArgs = AtomConstants.SecondMemberAtomList; else {
memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.SecondMemberAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
AtomConstants.SecondMemberAtomList = memberArgs;
}
return dot.apply(target.crossCons(idSymbol.apply(memberArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} else if ((result = MatchHeadForm(pattern, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
return env.lookupVariable(CommonSymbols.EqualEqual).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} else {
// No form matched. An empty PairFrame.nil frame is adjoined, as in the other branches, and the
// result is VbIs(ArrowRes(A), ArrowRes(B)).
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
return env.lookupVariable(CommonSymbols.VbIs).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
}
/// <summary>
/// Entry of the fourth form. wfeFunctorCheckExpression gives a non-null result only when exp
/// carries the Epair functor. That result is then used as a Compound, and its cdr, the element
/// list, goes to MatchRestOfList.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Epair)) != null) {
return MatchRestOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds A to the first element and filters that frame through ContinueCheckStream. Each frame that
/// survives continues with label 8, which runs MatchSingleElement on the rest of the list. For
/// elements (x y), A is bound to x and label 8 receives (y). An empty list fails at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable headStream = ContinueCheckStream(BindSecondArgument(exp.car, cframe, env, globals), env, globals);
PatternMatchClosure owner = this;
int nextLabel = 8;
// callState holds the rest of the list, env and globals in the order that call reads them back as
// state[0], state[1] and state[2] under label 8.
object[] callState = new object[3];
callState[0] = exp.cdr;
callState[1] = env;
callState[2] = globals;
return headStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, nextLabel, callState));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only when exactly one element remains. For (y), B is bound to y in the frame from the
/// first step, and the result is checked through ContinueMatch. For () or (y z) the result is the
/// empty stream, which limits the fourth form to two elements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
return ContinueMatch(BindFirstArgument(exp.car, cframe, env, globals), env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Runs the check for B (ResolveSexecuting) in env extended by the candidate frame and turns its
/// answer into a stream of frames. An empty answer stays empty. A singleton other than
/// Globals.FALSE keeps matchresult, and FALSE drops it. A longer answer stream is flat-mapped with
/// label 7, which yields matchresult for each non-FALSE element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;
// Frames travel as Flowable in this code, so matchresult is cast through object back to Frame
// before env.adjoin.
check = ResolveSexecuting(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if (check.isSingletonStream()) {
if (check != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
check = matchresult;
} else {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkStream = check;
PatternMatchClosure owner = this;
int nextLabel = 7;
object[] callState = new object[1];
callState[0] = matchresult;
check = checkStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, nextLabel, callState));
}
}
return check;
}
}
/// <summary>
/// Forwards to ApplySexecuting; it gives the label-8 path a separate entry point for the B check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ApplySexecuting(env, globals);
}
/// <summary>
/// Adds a binding of B to exp on the given frame. The frame that addBinding returns is itself the
/// single-result match handed to ContinueMatch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.B, exp));
return cframe;
}
/// <summary>
/// Applies the GetType executor built over SymbolTable to (B), passes the head of that result to
/// GetInnerType, and takes the head again. The answer is Globals.TRUE when CheckTypeMatch accepts
/// that inner type as a VbType, and Globals.FALSE otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp innerType = env.lookupVariable(CommonSymbols.GetInnerType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((result = CheckTypeMatch(innerType, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Returns the empty stream when AMHelper.isType rejects expr as a VbType. Otherwise it returns the
/// incoming frame unchanged, and ApplySexecuting only compares that against the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbType, expr, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Same filtering as ContinueMatch, but for the first element. It runs CheckOptionalFlag in env
/// extended by the frame that binds A, and an answer stream of several elements goes through label
/// 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueCheckStream(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;
check = CheckOptionalFlag(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if (check.isSingletonStream()) {
if (check != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
check = matchresult;
} else {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkStream = check;
PatternMatchClosure owner = this;
int nextLabel = 6;
object[] callState = new object[1];
callState[0] = matchresult;
check = checkStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, nextLabel, callState));
}
}
return check;
}
}
/// <summary>
/// Returns Globals.FALSE when the head of GenerateCsharp is FALSE. In that case the fourth form
/// cannot match, and the type lookup for A is skipped. Otherwise A's inner type is checked through
/// EvaluateSexecutingPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionalFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : EvaluateSexecutingPair(env, globals);
}
/// <summary>
/// Adds a binding of A to exp on the given frame and returns that frame as the single match for
/// ContinueCheckStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.A, exp));
return cframe;
}
/// <summary>
/// Same steps as ApplySexecuting, but for A. The head of GetInnerType applied to A's symbol-table
/// type must pass CheckTypeMatchPair for the answer to be Globals.TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexecutingPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp innerType = env.lookupVariable(CommonSymbols.GetInnerType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((result = CheckTypeMatchPair(innerType, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Performs the same VbType test as CheckTypeMatch. It returns the incoming frame on success and
/// the empty stream otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbType, expr, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Entry of the third form. It requires the Epair functor and passes the element list to
/// MatchSecondList.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Epair)) != null) {
return MatchSecondList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds A to the first element through BindSecondFrame and keeps the frame only if
/// ContinueSecondMatch accepts A's type. Label 5 then checks the remaining elements with
/// MatchSingleTail. callState carries the rest, env and globals for that callback, and an empty
/// list fails at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable headStream = ContinueSecondMatch(BindSecondFrame(exp.car, cframe, env, globals), env, globals);
PatternMatchClosure owner = this;
int nextLabel = 5;
object[] callState = new object[3];
callState[0] = exp.cdr;
callState[1] = env;
callState[2] = globals;
return headStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, nextLabel, callState));
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The remaining list must hold exactly one element, and that element must pass MatchSingleForm. A
/// rest of () or of two elements gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
return MatchSingleForm(exp.car, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The element must carry the AmpNull functor. Its cdr then goes to MatchEmptyTail, so the frame
/// that comes out binds only A.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpNull)) != null) {
return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only an AmpNull form with no arguments. A nil cdr returns the frame unchanged, and any
/// argument makes the match fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Same filtering as ContinueMatch, but it asks ResolveSecondStream whether A's type is one of the
/// check forms. An answer stream of several elements is resolved through label 4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;
check = ResolveSecondStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if (check.isSingletonStream()) {
if (check != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
check = matchresult;
} else {
check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkStream = check;
PatternMatchClosure owner = this;
int nextLabel = 4;
object[] callState = new object[1];
callState[0] = matchresult;
check = checkStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, nextLabel, callState));
}
}
return check;
}
}
/// <summary>
/// Forwards to EvaluateSexecutingQuery for the third form's check on A.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateSexecutingQuery(env, globals);
}
/// <summary>
/// Binds A to exp on the given frame, as BindSecondArgument does, for the third form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.A, exp));
return cframe;
}
/// <summary>
/// Unlike the two VbType checks, this one uses A's symbol-table type directly, without
/// GetInnerType. InterleaveMatch decides whether that type is one of the five check forms, and any
/// result other than the empty stream counts as Globals.TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexecutingQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp symbolType = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((result = InterleaveMatch(symbolType, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Merges the five type-form matchers into one stream. AmpIntegerCheck is tried directly. The
/// AmpBooleanCheck, AmpDateCheck, AmpLongCheck and AmpCurrencyCheck matchers follow through
/// promises with labels 3, 2, 1 and 0, handed to interleave as GenericPromise objects.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable Str = null;
Str = MatchPatternForm(exp, cframe, env, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream = Str;
PatternMatchClosure owner = this;
int nextLabel = 3;
// promiseState holds exp, the starting frame, env and globals, in the order that call reads them
// as state[0] to state[3].
object[] promiseState = new object[4];
promiseState[0] = exp;
promiseState[1] = frame;
promiseState[2] = env;
promiseState[3] = globals;
return firstStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, nextLabel, promiseState));
}
/// <summary>
/// Label 0 step: the AmpCurrencyCheck matcher.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSexpForm(exp, cframe, env, globals);
}
/// <summary>
/// Label 1 step: the AmpLongCheck matcher.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchCaseForm(exp, cframe, env, globals);
}
/// <summary>
/// Label 2 step: the AmpDateCheck matcher.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchClauseForm(exp, cframe, env, globals);
}
/// <summary>
/// Label 3 step: the AmpBooleanCheck matcher.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchGuardForm(exp, cframe, env, globals);
}
/// <summary>
/// Matches a type value that carries the AmpCurrencyCheck functor and no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpCurrencyCheck)) != null) {
return MatchEmptyCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A nil cdr returns the frame unchanged. Any argument after the functor fails the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches a type value that carries the AmpLongCheck functor and no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpLongCheck)) != null) {
return MatchCaseCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A nil cdr returns the frame unchanged. Any argument fails the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches a type value that carries the AmpDateCheck functor and no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDateCheck)) != null) {
return MatchClauseCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A nil cdr returns the frame unchanged. Any argument fails the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches a type value that carries the AmpBooleanCheck functor and no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBooleanCheck)) != null) {
return MatchGuardCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A nil cdr returns the frame unchanged. Any argument fails the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches a type value that carries the AmpIntegerCheck functor and no arguments; this is the
/// first alternative InterleaveMatch tries.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpIntegerCheck)) != null) {
return MatchPatternCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A nil cdr returns the frame unchanged. Any argument fails the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Entry of the second form. It requires the Epair functor and passes the element list to
/// MatchBindingPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Epair)) != null) {
return MatchBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The length check comes first, so exp.car and the car of exp.cdr exist before the type tests. The
/// elements must be PActiveControl and then PVbControl. On success the incoming frame is returned
/// with no new bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp.Length() == 2) {
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.PActiveControl, exp.car, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
exp = exp.cdr;
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.PVbControl, exp.car, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
exp = exp.cdr;
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Entry of the first form. It requires the Epair functor and passes the element list to
/// MatchHeadPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Epair)) != null) {
return MatchHeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The length check comes first, as in MatchBindingPair, but the type order is reversed: PVbControl
/// first, then PActiveControl. On success no bindings are added.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp.Length() == 2) {
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.PVbControl, exp.car, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
exp = exp.cdr;
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.PActiveControl, exp.car, env, globals)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
exp = exp.cdr;
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for closureid 1. It applies ConstExpression to the value of Params after crossAppend with
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ListAllBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
/// <summary>
/// Body for closureid 0. It returns AtomConstants.EmptyResult without evaluating anything.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return AtomConstants.EmptyResult;
}
/// <summary>
/// Callback entry for the GenericInternalFunction and GenericPromise objects created above. label
/// names the step to resume, and state is the array saved when the callback was built. For the
/// flatmap labels, arg is one element of the source stream; the promise labels 3 to 0 do not read
/// arg.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
// Label 8, from MatchRestOfList: arg is a frame with A bound, and state holds the remaining
// elements, env and globals.
case 8:
result = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Labels 7, 6 and 4, from ContinueMatch, ContinueCheckStream and ContinueSecondMatch, filter an
// answer stream of several elements. A non-FALSE answer yields the saved candidate frame in
// state[0], and FALSE yields the empty stream.
case 7:
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 6:
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
// Label 5, from MatchSecondList: arg is the frame with A bound, and MatchSingleTail checks that
// the rest is one AmpNull form.
case 5:
result = MatchSingleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 4:
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
// Labels 3, 2 and 1 each produce one type check and interleave a promise for the next label. Label
// 0 ends the chain with &currency and adds no further promise.
case 3:
// Each step copies the four state entries into a new array for its promise, so every promise owns
// its own array with the same exp, frame, env and globals.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable headStream = MatchInterleaveHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
PatternMatchClosure headOwner = this;
int headLabel = 2;
object[] headState = new object[4];
headState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
headState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
headState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
headState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
result = headStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(headOwner, headLabel, headState));
break;
case 2:
Zenletia.Kablok.Runtime.evaluator.streams.Flowable functorStream = MatchFunctorForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
PatternMatchClosure functorOwner = this;
int functorLabel = 1;
object[] functorState = new object[4];
functorState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
functorState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
functorState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
functorState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
result = functorStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(functorOwner, functorLabel, functorState));
break;
case 1:
Zenletia.Kablok.Runtime.evaluator.streams.Flowable primaryStream = MatchPrimaryForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
PatternMatchClosure primaryOwner = this;
int primaryLabel = 0;
object[] primaryState = new object[4];
primaryState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
primaryState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
primaryState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
primaryState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
result = primaryStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(primaryOwner, primaryLabel, primaryState));
break;
case 0:
result = MatchAtomForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
}
return result;
}
/// <summary>
/// Selects the body that apply runs: 2 for EvaluateEntry, 1 for ListAllBindings and 0 for
/// GetEmptyResult.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored here. env goes to the base class, and cid becomes closureid.
/// </summary>
public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
closureid = cid;
}
/// <summary>
/// Each body runs only when args is Compound.nil, in env extended by the head of PairFrame.nil. Any
/// argument sets matchresult to the empty stream, and the check below then decides the result from
/// exp instead.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
switch (closureid) {
case 2:
if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
smatch = EvaluateEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead()), globals);
} else {
matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 1:
if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
smatch = ListAllBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead()), globals);
} else {
matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 0:
if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
smatch = GetEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead()), globals);
} else {
matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
// Reached when arguments were given. If exp is CommonSymbols.Callxoperator, the result is the
// empty stream. A SymbolAtom exp is returned as it is, and anything else throws
// OutOfTheLanguageException carrying exp.
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if (exp == CommonSymbols.Callxoperator) {
smatch = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
smatch = exp;
} else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return smatch;
}
/// <summary>
/// Makes a new closure with the same closureid over the given environment. Passing null for globals
/// has no effect, because the constructor does not read it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return (new PatternMatchClosure(closureid, env, null));
} }
}
