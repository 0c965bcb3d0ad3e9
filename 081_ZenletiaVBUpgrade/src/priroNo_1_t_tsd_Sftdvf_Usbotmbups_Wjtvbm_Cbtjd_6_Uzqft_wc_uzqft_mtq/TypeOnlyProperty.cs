/*
 * Recognises a type expression in one of two ways and yields frames as a stream. The first is a
 * SymbolCatalog.AmpString form with no arguments. The second, checked lazily, is a type that
 * AMHelper.isType accepts for SymbolCatalog.VbToFixlenStringType. Its flow matches
 * EmptyArgumentsProperty's except for the symbols: it registers under VbToStringType and checks
 * VbToFixlenStringType. The deferred check is stored as a promise with label 0 and resolved
 * through call.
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
public class TypeOnlyProperty:kbAtoms.Property
{
public kbEvaluator.streams.Flowable InterleaveTypeMatch (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// The promise captures exp, cframe, env and globals, so call can later run CheckIsType with the
// same frame.
return ((kbEvaluator.streams.Flowable) (this.MatchFunctorBody(exp, cframe, env, globals))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 0, new object[] { (kbSexpressions.Sexp) exp, (kbEnvironments.Frame) cframe, (kbEnvironments.Environment) env, (kbEvaluator.Globals) globals })));
}

public kbEvaluator.streams.Flowable CheckIsType (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Returns the empty stream unless isType accepts exp for VbToFixlenStringType in env. On success
// it returns the incoming frame with no binding added.
if (!kbMatcher.AMHelper.isType (SymbolCatalog.VbToFixlenStringType, exp, env, globals)) {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
return ((kbEnvironments.Frame) cframe);
}

public kbEvaluator.streams.Flowable MatchFunctorBody (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// A null result counts as failure. A non-null result is read as a Compound, and its cdr holds the
// arguments.
if ((object) (exp = kbMatcher.WfeHelper.wfeFunctorCheckExpression(exp, ((kbSexpressions.Sexp) SymbolCatalog.AmpString))) != null) {
return (kbEvaluator.streams.Flowable) (this.CheckNoMoreArgs(((kbCompounds.Compound) (object) exp).cdr, cframe, env, globals));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable CheckNoMoreArgs (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Zero arguments are required. A nil list returns cframe, while any argument, as in (AmpString x),
// fails.
if ((object) exp == (object) kbCompounds.Compound.nil) {
return (kbEnvironments.Frame) cframe;

} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Label 0 resolves the promise from InterleaveTypeMatch. arg goes unused, and unknown labels give
/// null rather than an empty stream.
/// </summary>
public override kbEvaluator.streams.Flowable call (int label, object[] state, kbSexpressions.Sexp arg)
{
kbEvaluator.streams.Flowable returnvalue_1 =  null;
switch(label) {
case 0:
returnvalue_1 = (kbEvaluator.streams.Flowable) (this.CheckIsType(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])));
break;

default:
break;
}
return (kbEvaluator.streams.Flowable) returnvalue_1;
}

/// <summary>
/// Constructing an instance defines SymbolCatalog.VbToStringType in e as this object, after storing
/// env, globals and the type on the base TypeConstructor.
/// </summary>
public TypeOnlyProperty (kbEnvironments.Environment e, kbEvaluator.Globals g)
{
((kbSexpressions.atoms.TypeConstructor)this).env = ((kbEnvironments.Environment) e);
((kbSexpressions.atoms.TypeConstructor)this).globals = ((kbEvaluator.Globals) g);
((kbSexpressions.atoms.TypeConstructor)this).type = SymbolCatalog.VbToStringType;
((kbSexpressions.atoms.TypeConstructor)this).env.defineVariable(SymbolCatalog.VbToStringType, ((kbEvaluator.streams.Flowable) this));
}

public override kbEvaluator.streams.Flowable smatch (kbSexpressions.Sexp exp, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
kbEvaluator.streams.Flowable returnvalue_3 =  null;
// Begins from PairFrame.nil, and neither branch extends it.
returnvalue_3 = (kbEvaluator.streams.Flowable) ((this.InterleaveTypeMatch(exp, ((kbEnvironments.Frame) kbEnvironments.PairFrame.nil), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals))));
return (kbEvaluator.streams.Flowable) returnvalue_3;
}
}
}
