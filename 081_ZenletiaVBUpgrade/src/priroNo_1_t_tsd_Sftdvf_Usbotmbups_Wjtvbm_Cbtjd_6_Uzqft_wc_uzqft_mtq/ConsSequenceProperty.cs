/*
 * Matches a two-element list whose first element is one of four keyword symbols and whose second
 * equals UpgradeAtoms.OneAtom, and produces frames without adding bindings. smatch starts with an
 * empty frame, and MatchSequence gives up when wfeCheckExpression returns null. FlatMapRest tests
 * the car through a chain of interleaved alternatives: AmpString first, then StringKeyword,
 * AmpFixString and FixStringKeyword. Each later alternative is deferred behind a promise that call
 * resolves. Every frame the car yields goes, through call label 3, to CheckEndOfList along with
 * the rest of the list.
 */
using System;

using kbRuntime = Zenletia.Kablok.Runtime;
using kbParser = Zenletia.Kablok.Runtime.parser;
using kbMatcher = Zenletia.Kablok.Runtime.matcher;
using kbEvaluator = Zenletia.Kablok.Runtime.evaluator;
using kbEnvironments = Zenletia.Kablok.Runtime.evaluator.environments;
using kbSexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using kbCompounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using kbAtoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using kbStreams = Zenletia.Kablok.Runtime.evaluator.streams;
using kbUtils = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
[Serializable]
public class ConsSequenceProperty:kbAtoms.Property
{
public kbEvaluator.streams.Flowable MatchSequence (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// A null result means no match. Otherwise the result is treated as a Compound list.
if ((object) (exp = kbMatcher.WfeHelper.wfeCheckExpression(exp)) != null) {
return (kbEvaluator.streams.Flowable) (this.FlatMapRest(((kbCompounds.Compound) (object) exp), cframe, env, globals));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable FlatMapRest (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// An empty list fails at once. Otherwise the car is matched, and the cdr is checked once for each
// frame that match produces.
if (!((object) exp == (object) kbCompounds.Compound.nil)) {
kbEvaluator.streams.Flowable head = this.InterleaveWithRest(exp.car, cframe, env, globals);
// The function object carries the cdr, env and globals. flatmap hands each frame from head to call
// as arg, and case 3 casts it back to a Frame. For (AmpString OneAtom), head yields one frame and
// the rest (OneAtom) is then checked.
return head.flatmap((kbStreams.InternalFunction) (new kbUtils.GenericInternalFunction(((kbUtils.DelayedCallInterface) this), 3, new object[] { exp.cdr, (kbEnvironments.Environment) env, (kbEvaluator.Globals) globals })));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable CheckEndOfList (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Requires the remaining list to hold exactly one element that is equalp to UpgradeAtoms.OneAtom:
// the list is non-nil, its cdr is nil and its car matches. A rest of (OneAtom) passes. nil,
// (OneAtom x) or any other single atom gives the empty stream.
if (!(((object) exp == (object) kbCompounds.Compound.nil) || ((object) exp.cdr != (object) kbCompounds.Compound.nil) || !exp.car.equalp(((kbSexpressions.Sexp) UpgradeAtoms.OneAtom)))) {
return (kbEnvironments.Frame) cframe;

} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable InterleaveWithRest (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Tests SymbolCatalog.AmpString immediately. The label 2 promise carries exp, cframe, env and
// globals, and expands into the remaining three keyword tests when forced.
return ((kbEvaluator.streams.Flowable) (this.MatchFourthKeyword(exp, cframe, env, globals))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 2, new object[] { (kbSexpressions.Sexp) exp, (kbEnvironments.Frame) cframe, (kbEnvironments.Environment) env, (kbEvaluator.Globals) globals })));
}

public kbEvaluator.streams.Flowable MatchFirstKeyword (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Accepts either the keyword itself or a typed expression whose inner expression is the keyword.
// The other three keyword matchers follow the same pattern, each with its own symbol.
if (!(exp.equalp(((kbSexpressions.Sexp) SymbolCatalog.FixStringKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(((kbSexpressions.Sexp) SymbolCatalog.FixStringKeyword))))) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

public kbEvaluator.streams.Flowable MatchSecondKeyword (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
if (!(exp.equalp(((kbSexpressions.Sexp) SymbolCatalog.AmpFixString)) || (exp.typedExpressionp() && exp.getExpression().equalp(((kbSexpressions.Sexp) SymbolCatalog.AmpFixString))))) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

public kbEvaluator.streams.Flowable MatchThirdKeyword (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
if (!(exp.equalp(((kbSexpressions.Sexp) SymbolCatalog.StringKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(((kbSexpressions.Sexp) SymbolCatalog.StringKeyword))))) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

public kbEvaluator.streams.Flowable MatchFourthKeyword (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
if (!(exp.equalp(((kbSexpressions.Sexp) SymbolCatalog.AmpString)) || (exp.typedExpressionp() && exp.getExpression().equalp(((kbSexpressions.Sexp) SymbolCatalog.AmpString))))) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

/// <summary>
/// Dispatches deferred work. Labels 2 and 1 each run one keyword test and interleave it with a
/// promise for the next lower label, so the chain runs StringKeyword, then AmpFixString, then
/// FixStringKeyword. Label 0 ends the chain. Only label 3 reads arg, and unknown labels return
/// null.
/// </summary>
public override kbEvaluator.streams.Flowable call (int label, object[] state, kbSexpressions.Sexp arg)
{
kbEvaluator.streams.Flowable returnvalue_1 =  null;
switch(label) {
case 3:
// Here state has three entries (rest, env, globals), unlike the four-entry promise state, and the
// frame comes from arg.
returnvalue_1 = (kbEvaluator.streams.Flowable) (this.CheckEndOfList(((kbCompounds.Compound) state[0]), ((kbEnvironments.Frame) (object) arg), ((kbEnvironments.Environment) state[1]), ((kbEvaluator.Globals) state[2])));
break;

case 2:
returnvalue_1 = ((kbEvaluator.streams.Flowable) (this.MatchThirdKeyword(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 1, new object[] { (kbSexpressions.Sexp) state[0], (kbEnvironments.Frame) state[1], (kbEnvironments.Environment) state[2], (kbEvaluator.Globals) state[3] })));
break;

case 1:
returnvalue_1 = ((kbEvaluator.streams.Flowable) (this.MatchSecondKeyword(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 0, new object[] { (kbSexpressions.Sexp) state[0], (kbEnvironments.Frame) state[1], (kbEnvironments.Environment) state[2], (kbEvaluator.Globals) state[3] })));
break;

case 0:
returnvalue_1 = (kbEvaluator.streams.Flowable) (this.MatchFirstKeyword(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])));
break;

default:
break;
}
return (kbEvaluator.streams.Flowable) returnvalue_1;
}

/// <summary>
/// Stores env, globals and the type on the base TypeConstructor, then defines
/// SymbolCatalog.VbToCharType in the given environment as this instance.
/// </summary>
public ConsSequenceProperty (kbEnvironments.Environment e, kbEvaluator.Globals g)
{
((kbSexpressions.atoms.TypeConstructor)this).env = ((kbEnvironments.Environment) e);
((kbSexpressions.atoms.TypeConstructor)this).globals = ((kbEvaluator.Globals) g);
((kbSexpressions.atoms.TypeConstructor)this).type = SymbolCatalog.VbToCharType;
((kbSexpressions.atoms.TypeConstructor)this).env.defineVariable(SymbolCatalog.VbToCharType, ((kbEvaluator.streams.Flowable) this));
}

public override kbEvaluator.streams.Flowable smatch (kbSexpressions.Sexp exp, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
kbEvaluator.streams.Flowable returnvalue_3 =  null;
// Starts from PairFrame.nil. Since no step adds a binding, every successful result is this empty
// frame.
returnvalue_3 = (kbEvaluator.streams.Flowable) ((this.MatchSequence(exp, ((kbEnvironments.Frame) kbEnvironments.PairFrame.nil), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals))));
return (kbEvaluator.streams.Flowable) returnvalue_3;
}
}
}
