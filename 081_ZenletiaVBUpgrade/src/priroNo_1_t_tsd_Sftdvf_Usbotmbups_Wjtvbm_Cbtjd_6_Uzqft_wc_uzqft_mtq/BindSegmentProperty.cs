/*
 * Matches a type expression against two alternatives and returns the resulting frames as a lazy
 * stream. smatch starts from an empty frame, and InterleaveSegmentMatch tries the
 * SymbolCatalog.AmpString form with exactly one argument at once. The SymbolCatalog.AmpFixString
 * form is deferred behind a promise that call resolves through label 0. The first form succeeds
 * with the frame unchanged, while the second adds a SizeOpt binding that holds the argument list
 * as a segment. A failure in either branch gives the shared empty stream.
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
public class BindSegmentProperty:kbAtoms.Property
{
public kbEvaluator.streams.Flowable InterleaveSegmentMatch (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// The promise stores exp, cframe, env and globals in the same order that call case 0 unpacks them.
// The AmpFixString branch waits until the interleaved stream forces the promise.
return ((kbEvaluator.streams.Flowable) (this.MatchFunctorArgsChecked(exp, cframe, env, globals))).interleave((kbStreams.Forzable) (new kbUtils.GenericPromise(((kbUtils.DelayedCallInterface) this), 0, new object[] { (kbSexpressions.Sexp) exp, (kbEnvironments.Frame) cframe, (kbEnvironments.Environment) env, (kbEvaluator.Globals) globals })));
}

/// <summary>
/// This is the target of the deferred promise, and it forwards its arguments unchanged to
/// MatchFunctorWithKeyword.
/// </summary>
public kbEvaluator.streams.Flowable DispatchMatch (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
return MatchFunctorWithKeyword(((kbSexpressions.Sexp) exp), ((kbEnvironments.Frame) cframe), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals));
}

public kbEvaluator.streams.Flowable MatchFunctorWithKeyword (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// A null result from wfeFunctorCheckExpression counts as no match. Otherwise the result is read as
// a Compound whose cdr is the argument list.
if ((object) (exp = kbMatcher.WfeHelper.wfeFunctorCheckExpression(exp, ((kbSexpressions.Sexp) SymbolCatalog.AmpFixString))) != null) {
return (kbEvaluator.streams.Flowable) (this.BindSegment(((kbCompounds.Compound) (object) exp).cdr, cframe, env, globals));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable BindSegment (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// The argument list is passed for both list parameters of AddSegmentBinding.
return ((kbEvaluator.streams.Flowable) (this.AddSegmentBinding(((kbCompounds.Compound) exp), ((kbCompounds.Compound) exp), ((kbEnvironments.Frame) cframe), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals))));
}

public kbEvaluator.streams.Flowable AddSegmentBinding (kbCompounds.Compound exp, kbCompounds.Compound iseg, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Binds SymbolCatalog.SizeOpt to a SegmentAtom built from the whole argument list and
// Compound.nil, then returns the extended frame. For an AmpFixString expression with arguments a
// and b, the segment covers the list (a b). The assignment to cframe only changes the local
// parameter.
return cframe = cframe.addBinding(new kbEnvironments.Binding(SymbolCatalog.SizeOpt, ((kbEvaluator.streams.Flowable) new kbAtoms.SegmentAtom(((kbCompounds.Compound) exp), ((kbCompounds.Compound) kbCompounds.Compound.nil)))));
}

public kbEvaluator.streams.Flowable MatchFunctorArgsChecked (kbSexpressions.Sexp exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
if ((object) (exp = kbMatcher.WfeHelper.wfeFunctorCheckExpression(exp, ((kbSexpressions.Sexp) SymbolCatalog.AmpString))) != null) {
return (kbEvaluator.streams.Flowable) (this.CheckSingleArg(((kbCompounds.Compound) (object) exp).cdr, cframe, env, globals));
} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

public kbEvaluator.streams.Flowable CheckSingleArg (kbCompounds.Compound exp, kbEnvironments.Frame cframe, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
// Succeeds only when there is exactly one argument: exp must be non-nil and exp.cdr must be nil.
// For example, the list (x) has a nil cdr, so cframe is returned. An empty list or (x y) gives the
// empty stream.
if (!(((object) exp == (object) kbCompounds.Compound.nil) || ((object) exp.cdr != (object) kbCompounds.Compound.nil))) {
// The frame itself is returned as the success value, while theEmptyStream signals no match.
return (kbEnvironments.Frame) cframe;

} else {
return ((kbEvaluator.streams.KStream) kbEvaluator.streams.KStream.theEmptyStream);
}
}

/// <summary>
/// Resumes deferred work by label. Label 0 rebuilds the arguments for DispatchMatch from state in
/// the order exp, frame, env, globals. arg is not read, and any other label returns null.
/// </summary>
public override kbEvaluator.streams.Flowable call (int label, object[] state, kbSexpressions.Sexp arg)
{
kbEvaluator.streams.Flowable returnvalue_1 =  null;
switch(label) {
case 0:
returnvalue_1 = (kbEvaluator.streams.Flowable) (this.DispatchMatch(((kbSexpressions.Sexp) state[0]), ((kbEnvironments.Frame) state[1]), ((kbEnvironments.Environment) state[2]), ((kbEvaluator.Globals) state[3])));
break;

default:
break;
}
return (kbEvaluator.streams.Flowable) returnvalue_1;
}

/// <summary>
/// Stores env, globals and the type symbol on the base TypeConstructor, then defines
/// SymbolCatalog.VbFixlenStringType in that environment as this instance. Constructing the object
/// therefore changes the environment passed in.
/// </summary>
public BindSegmentProperty (kbEnvironments.Environment e, kbEvaluator.Globals g)
{
((kbSexpressions.atoms.TypeConstructor)this).env = ((kbEnvironments.Environment) e);
((kbSexpressions.atoms.TypeConstructor)this).globals = ((kbEvaluator.Globals) g);
((kbSexpressions.atoms.TypeConstructor)this).type = SymbolCatalog.VbFixlenStringType;
((kbSexpressions.atoms.TypeConstructor)this).env.defineVariable(SymbolCatalog.VbFixlenStringType, ((kbEvaluator.streams.Flowable) this));
}

public override kbEvaluator.streams.Flowable smatch (kbSexpressions.Sexp exp, kbEnvironments.Environment env, kbEvaluator.Globals globals)
{
kbEvaluator.streams.Flowable returnvalue_3 =  null;
// Matching starts from PairFrame.nil, so a frame produced here holds at most the SizeOpt binding
// that AddSegmentBinding adds.
returnvalue_3 = (kbEvaluator.streams.Flowable) ((this.InterleaveSegmentMatch(exp, ((kbEnvironments.Frame) kbEnvironments.PairFrame.nil), ((kbEnvironments.Environment) env), ((kbEvaluator.Globals) globals))));
return (kbEvaluator.streams.Flowable) returnvalue_3;
}
}
}
