/*
 * Accepts a type expression in one of two ways and returns the matching frames as a lazy stream.
 * The first way is a SymbolCatalog.AmpString form with no arguments. The second, reached through a
 * deferred promise, is any expression that AMHelper.isType accepts for
 * SymbolCatalog.VbFixlenStringType. smatch starts both tests from an empty frame, and neither test
 * adds a binding. The promise calls back into call with label 0, which unpacks exp, frame, env and
 * globals in the order InterleaveFunctorMatch stored them.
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
/// <summary>
/// Matches a plain string type expression. Registers itself under VbStringType when constructed, so
/// creating a second instance adds it under that name in the same environment, tried first.
/// </summary>
[Serializable]
public class EmptyArgumentsProperty:kbAtoms.Property
{
public kbEvaluator.streams.Flowable InterleaveFunctorMatch (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Interleaves the immediate functor test with the deferred type test, so the type check runs only
// when the stream forces the promise.
return ((kbEvaluator.streams.Flowable) (this.MatchFunctorArgs(exp, cframe, env, globals))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 0, new object[] { (kbSexpressions.Sexp) exp, (kbEnvironments.Frame) cframe, (kbEnvironments.Environment) env, (kbEvaluator.Globals) globals })));
}

public kbEvaluator.streams.Flowable CheckTypeAnnotation (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// VbFixlenStringType is the same symbol that BindSegmentProperty registers itself under. Success
// returns the incoming frame unchanged.
if (!kbMatcher.AMHelper.isType (SymbolCatalog.VbFixlenStringType, exp, env, globals)) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

public kbEvaluator.streams.Flowable MatchFunctorArgs (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// A null result from wfeFunctorCheckExpression means failure. Otherwise the cdr of the result is
// the argument list.
if ((object) (exp = kbMatcher.WfeHelper.wfeFunctorCheckExpression(exp, ((kbSexpressions.Sexp) SymbolCatalog.AmpString))) != null) {
return (kbEvaluator.streams.Flowable) (this.CheckNoArgs(((kbCompounds.Compound) (object) exp).cdr, cframe, env, globals));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable CheckNoArgs (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Only an empty argument list matches. (AmpString) succeeds, while (AmpString x) yields the empty
// stream.
if ((object) exp == (object) kbCompounds.Compound.nil) {
return (kbEnvironments.Frame) cframe;

} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Only label 0 is handled. arg is ignored, and other labels return null.
/// </summary>
public override kbEvaluator.streams.Flowable call (int label, object[] state, kbSexpressions.Sexp arg)
{
kbEvaluator.streams.Flowable returnvalue_1 =  null;
switch(label) {
case 0:
returnvalue_1 = (kbEvaluator.streams.Flowable) (this.CheckTypeAnnotation(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])));
break;

default:
break;
}
return (kbEvaluator.streams.Flowable) returnvalue_1;
}

/// <summary>
/// Stores env, globals and the type on the base, then defines SymbolCatalog.VbStringType in the
/// given environment as this instance.
/// </summary>
public EmptyArgumentsProperty (kbEnvironments.Environment e, kbEvaluator.Globals g)
{
((kbSexpressions.atoms.TypeConstructor)this).env = ((kbEnvironments.Environment) e);
((kbSexpressions.atoms.TypeConstructor)this).globals = ((kbEvaluator.Globals) g);
((kbSexpressions.atoms.TypeConstructor)this).type = SymbolCatalog.VbStringType;
((kbSexpressions.atoms.TypeConstructor)this).env.defineVariable(SymbolCatalog.VbStringType, ((kbEvaluator.streams.Flowable) this));
}

public override kbEvaluator.streams.Flowable smatch (kbSexpressions.Sexp exp, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
kbEvaluator.streams.Flowable returnvalue_3 =  null;
// PairFrame.nil is the starting frame. Both branches return it unchanged, so every success yields
// that empty frame.
returnvalue_3 = (kbEvaluator.streams.Flowable) ((this.InterleaveFunctorMatch(exp, ((kbEnvironments.Frame) kbEnvironments.PairFrame.nil), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals))));
return (kbEvaluator.streams.Flowable) returnvalue_3;
}
}
}
