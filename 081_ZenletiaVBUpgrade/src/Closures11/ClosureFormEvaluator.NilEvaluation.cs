/*
 * Matches s-expression forms against keyword functors and threads a binding frame through them,
 * returning a stream of frames in which the shared empty stream means no match. The entry points
 * test one shape each and either return the frame, sometimes extended with Title, Prompt, Params
 * or Expression bindings, or return KStream.theEmptyStream. Three sequence walkers loop over a
 * list while each step yields a single frame, and they switch to flatmap once a step yields
 * several frames. LookupAndAdjoin reads the Expression binding back out of an environment, matches
 * it against a fresh frame, and runs the query in the environment extended with the first
 * resulting frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.Closures11 {
public partial class ClosureFormEvaluator: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Delegates to EvaluateFormTail, so a form succeeds only when it carries the DefaultValueType
/// functor and has no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateFormTail(exp,cframe,env,globals);
}
/// <summary>
/// Returns the frame unchanged when the list is empty and the empty stream otherwise; the other
/// FrameIfNil methods below follow the same pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The (object) casts force a reference comparison against the shared Compound.nil instance, so
// emptiness is judged by identity and not by structure.
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The helper is asked about DefaultValueType, and a non-null result is treated as a compound whose
/// cdr, the argument list, must be nil. For example, a DefaultValueType form with no arguments
/// yields cframe, while the same form with any argument yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The assignment inside the condition replaces exp with the helper's result, so the cast below
// works on that returned value and not on the original argument.
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.DefaultValueType))!=null){
return FrameIfNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Only a SegmentAtom is accepted; its segmentValue list is unwrapped and passed on, and any other
/// expression fails with the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
return BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(),cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The first element of the segment is bound to Title and the remainder is walked by
/// EvaluateSequence2. An empty segment fails before any binding is made. For example, segment (t e1
/// e2) binds Title to t and then walks (e1 e2).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// addBinding returns a frame, and reassigning cframe makes that extended frame the one handed to
// the sequence walk.
cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Title,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
exp=exp.cdr;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// The remaining list goes in twice: once as the moving cursor and once as iseg, the start of the
// list being walked.
return EvaluateSequence2(exp,exp,cframe,env,globals);
}
/// <summary>
/// Walks the list with ncframe holding the current frame, so consecutive single-frame results are
/// chained without building intermediate streams.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_cframe=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
while(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// Any element that yields the empty stream ends the walk. Because exp is not nil at this point,
// FrameIfNilSequence returns the empty stream and the whole sequence fails.
if((object)(new_cframe=EvaluateElement(exp.car,ncframe,env,globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
exp=exp.cdr;
// A single-frame result is unwrapped with getHead, and the loop carries on with that frame as the
// current one.
if(new_cframe.isSingletonStream()){
ncframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)new_cframe.getHead();
}
else{
// With several frames the loop stops. exp has already moved past the current element, so only the
// later elements, together with iseg, env and globals, are captured for flatmap to apply to each
// frame of the stream.
return new_cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp,iseg,env,globals}));
}
}
else{
return FrameIfNilSequence(exp,cframe,env,globals);
}
}
// The loop ends only when exp is nil, so this returns cframe, the frame passed in at the start,
// and not ncframe.
return FrameIfNilSequence(exp,cframe,env,globals);
}
/// <summary>
/// Each sequence element must itself be a DefaultValueType form with no arguments, which is checked
/// through EvaluateFunctorArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateFunctorArgs(exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Applies the same functor check as EvaluateFormTail and passes the form's argument list to
/// FrameIfNilArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.DefaultValueType))!=null){
return FrameIfNilArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds with the unchanged frame only when the checked form has no arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Like EvaluateSegment, but no Title binding is made: every element of the segment, including the
/// first, goes through the element check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
return EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(),cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The segment list is passed both as the cursor and as iseg, the same as in BindSegmentHead.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateSegmentSequence(exp,exp,cframe,env,globals);
}
/// <summary>
/// Runs the same loop as EvaluateSequence2 but checks elements through EvaluateSegmentElement. For
/// example, segment (e1 e2) yields the frame when both elements are DefaultValueType forms without
/// arguments, and yields the empty stream if e2 has an argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_cframe=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
while(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// An element that fails ends the walk with the empty stream, because exp is still non-nil when
// FrameIfNilSegment sees it.
if((object)(new_cframe=EvaluateSegmentElement(exp.car,ncframe,env,globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
exp=exp.cdr;
if(new_cframe.isSingletonStream()){
ncframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)new_cframe.getHead();
}
else{
// On a multi-frame result, the elements after the current one are captured with iseg, env and
// globals, and flatmap carries them over each frame.
return new_cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
}
}
else{
return FrameIfNilSegment(exp,cframe,env,globals);
}
}
return FrameIfNilSegment(exp,cframe,env,globals);
}
/// <summary>
/// Each segment element is checked by EvaluateSegmentFunctor, which applies the same test as
/// EvaluateFunctorArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateSegmentFunctor(exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Requires a DefaultValueType form and then requires its argument list to be empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.DefaultValueType))!=null){
return FrameIfNilSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Evaluates exp as a ParamListType form through EvaluateArgumentFunctor and interleaves the result
/// with a promise built from the same exp and the incoming frame. new_cframe1 keeps that incoming
/// frame for the promise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame new_cframe1=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_cframe=null;
new_cframe=EvaluateArgumentFunctor(exp,cframe,env,globals);
// interleave receives the promise object and not a computed stream. If EvaluateArgumentFunctor
// failed, interleave is still called on theEmptyStream.
return new_cframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[]{exp,new_cframe1,env,globals}));
}
/// <summary>
/// Delegates to EvaluateInterleavedFunctor, which requires the CallType functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateInterleavedFunctor(exp,cframe,env,globals);
}
/// <summary>
/// Only forms whose functor passes the CallType check go on to EvaluateInterleavedTail; any other
/// expression yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType))!=null){
return EvaluateInterleavedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least two arguments. The first is skipped, the second must pass EvaluateHeadFunctor,
/// and whatever follows goes to the flatmap continuation. For example, in (CallType a b c d), a is
/// skipped, b is evaluated, and (c d) is captured with env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// With no arguments at all, the form fails here before anything is skipped.
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
exp=exp.cdr;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// After the skip, a missing second argument also yields the empty stream.
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// Unlike the sequence walkers, there is no singleton shortcut here: the head result is always
// passed through flatmap.
return EvaluateHeadFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the head sequence loop with the list as both cursor and iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateHeadSequenceLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Follows the same loop shape as EvaluateSequence2, but ReturnFrame ignores the element and
/// returns the frame it was given, so each step hands back the current frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_cframe=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
while(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
if((object)(new_cframe=ReturnFrame(exp.car,ncframe,env,globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
exp=exp.cdr;
if(new_cframe.isSingletonStream()){
ncframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)new_cframe.getHead();
}
else{
// If a step ever yields more than one frame, the rest of the list is handed to flatmap along with
// iseg, env and globals.
return new_cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
}
}
else{
return FrameIfNilHead(exp,cframe,env,globals);
}
}
return FrameIfNilHead(exp,cframe,env,globals);
}
/// <summary>
/// Ignores exp, env and globals and returns the frame it was given, as a Flowable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Requires the ParamListType functor and passes the form's arguments to BindHeadArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){
return BindHeadArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Prompt to the first argument and wraps the remaining arguments into a segment bound to
/// Params. For example, (ParamListType p x y) gives Prompt = p and Params = a segment over (x y).
/// An empty argument list yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Prompt,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
exp=exp.cdr;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// exp already points past the Prompt argument here, so only the later arguments reach Params.
return BindRemainingSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Wraps exp in a new SegmentAtom with Compound.nil as its second argument and returns the extended
/// frame directly. If no arguments remain, Params holds a segment over Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Follows the same path as EvaluateHeadFunctor and makes the same Prompt and Params bindings,
/// through BindArgumentSegment and BindRemainingArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((object)(exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType))!=null){
return BindArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// As in BindHeadArguments, the first argument becomes Prompt, and an empty argument list fails
/// without adding a binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Prompt,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
exp=exp.cdr;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return BindRemainingArgs(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Params to a SegmentAtom over the arguments left after Prompt.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Builds a new frame starting from PairFrame.nil instead of extending a frame supplied by the
/// caller.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// By De Morgan, this passes only when exp is non-nil and exp.cdr is nil, so the list has exactly
// one element. For example, (x) gives a frame binding Expression to x, while () or (x y) gives the
// empty stream.
if(!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
cframe=cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
return cframe;
}
else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Delegates to LookupAndAdjoin with the same environment and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return LookupAndAdjoin(env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAndAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Takes only the head of the Expression lookup, so the environment is expected to hold that
// binding, for example one made by BindFirstArgument.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp n=env.lookupVariable(KeywordSymbols.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable f=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame c=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// MatchQueryForm starts from an empty PairFrame. When it succeeds, only the first frame of its
// result is used and any further frames are not read.
if((object)(f=MatchQueryForm(n,c,env,globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// adjoin returns an environment that includes the matched frame, and reassigning env makes those
// bindings visible to ExecuteQuery2.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)f.getHead());
return ExecuteQuery2(env,globals);
}
else{
f=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// When the match fails, the method returns Compound.nil and not theEmptyStream.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
}
}
