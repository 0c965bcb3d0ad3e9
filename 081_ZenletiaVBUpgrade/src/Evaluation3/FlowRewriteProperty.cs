/*
 * Matches a form whose head is one of four marker symbols and binds the rest of the form as a
 * segment, producing a lazily built stream of frames. smatch starts from an empty frame and hands
 * the expression to ExpandForm, which checks it with WfeHelper and, for a non-nil compound, tests
 * its head through InterleaveMatches. InterleaveMatches chains the four marker tests with deferred
 * promises that come back through call by label (2, then 1, then 0), so each later test runs only
 * when the stream is pulled further. Every frame from a matching head is flat-mapped through call
 * label 3 into ExpandBody, which binds Rest to the tail of the form. The constructor registers the
 * instance in its environment under VbCallableType.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation3 {

//----------------------------------------------------------------------------

[System.Serializable()]
public class FlowRewriteProperty:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

//----------------------------------------------------------------------------

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
// Dispatches the deferred steps built in this class: the label picks the step and state holds the
// arguments packed when the promise or function was created. A label outside 0 to 3 leaves the
// result null.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retres = null;
{switch(label) {
case 3:
{
// Label 3 is the flatmap continuation from ExpandCompound: state carries the form's tail,
// environment and globals, while arg is the frame yielded by a matching head test.
retres = ExpandBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
case 2:
{
// Label 2 continues the head chain: tail-marker results come first, then the separator test is
// deferred behind label 1 with the same four arguments.
retres = IsTailMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
}
case 1:
{
// Label 1 runs the separator test and defers the segment test behind label 0.
retres = IsSeparatorMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
break;
}
case 0:
{
// Label 0 ends the chain; no further promise follows the segment test.
retres = IsSegmentMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
}
}

}

return retres;
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
ExpandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only an expression that passes the check is expanded, and the checked result replaces exp and is
// treated as a compound from here on; otherwise no frames are produced.
if((exp=WfeHelper.wfeCheckExpression(exp)) != null){
return ExpandCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
ExpandCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// An empty form has no head to test, so it yields no frames.
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
// Each frame produced by the head test is passed with the form's tail to ExpandBody via call label
// 3. For (AmpArray x y) the head matches the tail marker, one frame comes out, and Rest is bound
// to the segment (x y).
return InterleaveMatches(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
}
else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
ExpandBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The whole remaining form is bound, so everything after the head becomes the Rest segment.
return BindSegment(exp, exp, cframe, env, globals);
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Binds Rest to a segment running from exp up to nil, that is the whole list, and returns the
// frame produced by addBinding as the Flowable result.
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
// The head is tested against AmpFunType first, so its result leads the combined stream.
retval=IsHeadMarker(exp, cframe, env, globals);
// The remaining tests are deferred behind label 2 and interleaved with the head-marker result,
// giving the order head, tail, separator, segment; each test yields the unchanged frame on a match
// and an empty stream otherwise.
return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, cf, env, globals}));
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
IsSegmentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Matches AmpParamArray either as the bare symbol or as the expression inside a typed expression;
// a match adds no bindings and returns the incoming frame.
if(!(exp.equalp(WellKnownSymbols.AmpParamArray) || (exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpParamArray)))) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
IsSeparatorMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Same rule as the other marker tests, applied to AmpArrayInconsistentDimensions.
if(!(exp.equalp(WellKnownSymbols.AmpArrayInconsistentDimensions) || (exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpArrayInconsistentDimensions)))) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
IsTailMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Same rule, applied to AmpArray; a typed expression wrapping the symbol also counts.
if(!(exp.equalp(WellKnownSymbols.AmpArray) || (exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpArray)))) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

//----------------------------------------------------------------------------

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
IsHeadMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Same rule, applied to AmpFunType, the first test InterleaveMatches runs.
if(!(exp.equalp(WellKnownSymbols.AmpFunType) || (exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpFunType)))) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}

//----------------------------------------------------------------------------

public FlowRewriteProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
// The environment and globals are kept on the instance; smatch uses its own env and globals
// parameters rather than these fields.
this.env = e;
this.globals = g;
type = WellKnownSymbols.VbCallableType;

// Registering itself under VbCallableType makes the instance reachable by that symbol in the given
// environment; e must not be null, or this call throws.
this.env.defineVariable(WellKnownSymbols.VbCallableType, this);
}

//----------------------------------------------------------------------------

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
// Matching always starts from the empty frame, so the only binding a successful match adds is
// Rest.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = PairFrame.nil;
// The result is ExpandForm's stream of frames, empty when the check fails, the form is nil or no
// marker matches its head.
retval=ExpandForm(exp, cf, env, globals);
return retval;
}

//----------------------------------------------------------------------------

} // FlowRewriteProperty

//----------------------------------------------------------------------------

} // Zenletia.VBUpgrade.Evaluation3
