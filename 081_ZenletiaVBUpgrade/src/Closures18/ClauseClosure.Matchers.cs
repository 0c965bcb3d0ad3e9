/*
 * Pattern-matching steps for a ClauseClosure that take apart tagged s-expressions such as &id,
 * &dot, &call and &paramlist and record their parts as bindings in a frame. Each matcher takes an
 * expression, the current Frame, an Environment and Globals, and returns a Flowable. On success
 * that Flowable is the frame extended by addBinding, returned directly; when the shape does not
 * fit it is KStream.theEmptyStream. A tag test through WfeHelper.wfeFunctorCheckExpression comes
 * first, and the operand list in cdr of the checked form goes to a binder that enforces arity.
 * Multi-step patterns chain a first match to a numbered GenericInternalFunction continuation
 * through flatmap, alternatives are joined with interleave, and BuildValinarrayCall and
 * BuildFieldAccess read the bound values back from the environment to assemble a new expression.
 */
namespace Zenletia.VBUpgrade.Closures18
{
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

public partial class ClauseClosure : ClosureAtom
{
/// <summary>
/// Binds SymbolT to a SegmentAtom built from exp with Compound.nil as its end, so the list from exp
/// onward is captured as one value; there is no length check, so an empty list succeeds too.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolTSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolT,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
// The frame returned by addBinding is kept in cframe and returned as the single success result;
// the incoming frame is not what gets returned.
return cframe;
}

/// <summary>
/// Accepts only a (&amp;paramlist ...) form and binds its operand list, of any length, to Args;
/// every other expression gives the empty stream, which callers treat as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// exp is reassigned to the checked form; only a non-null result is cast to Compound below.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpParamList))!=null)
{
// cdr drops the functor, so for (&paramlist x y) the list (x y) is what ends up bound.
return BindArgsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

/// <summary>
/// Passes exp both as the list and as iseg, so the bound segment starts at the head of the operand
/// list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindArgsSegment(exp,exp,cframe,env,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Args holds the whole operand list as one segment; BindCallArgsSegment makes the same binding on
// the &call path.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Args,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}

/// <summary>
/// Two-step match: MatchAmpId must first bind IdName, then flatmap hands each resulting frame to
/// the continuation numbered 22, which also receives the original exp, env and globals. When
/// MatchAmpId fails, flatmap gets the empty stream and the continuation has no frame to run on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_result=null;
var_result=MatchAmpId(exp,cframe,env,globals);
return var_result.flatmap(new GenericInternalFunction(this,22,new object[]{exp,env,globals}));
}

/// <summary>
/// Binds Ref to the entire expression rather than to a part of it; there is no shape test, so this
/// step always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Ref,exp));
return cframe;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Only (&id ...) forms pass; the operand count is checked in BindIdName2, not here.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpId))!=null)
{
return BindIdName2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// The negated test holds only when exp is non-nil and exp.cdr is nil, that is exactly one operand.
// (&id foo) gives operands (foo) and binds IdName to foo; (&id) and (&id foo bar) both fall to the
// empty stream.
if(! ((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil )))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.IdName,exp.car));
return cframe;
}
else
{

return KStream.theEmptyStream;
}
}

/// <summary>
/// Picks a field name and then builds a valinarray call from values already bound in env, so
/// CondFunc, Params, NewFieldName, OriginalFieldName, SymbolA, Ref, Args and the keyword variables
/// must be defined before the call. The first statement applies CondFunc to Params and defines
/// ResultingFieldName as NewFieldName when the head of that result is Globals.FALSE, otherwise as
/// OriginalFieldName; forceAllSolutions is then called on what defineVariable returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildValinarrayCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.ResultingFieldName,env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName))).forceAllSolutions();
// The result is ValinarrayKeyword applied to a DotKeyword call, whose operands are ArrowRes of
// SymbolA and IdKeyword of ResultingFieldName, followed by the result of ForceArgTypes on Ref and
// Args. That last result enters through crossAppend rather than crossCons. ResultingFieldName is
// looked up here, so the definition in the previous statement has to run first.
return env.lookupVariable(MappingSymbols.ValinarrayKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.ResultingFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(env.lookupVariable(MappingSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Only (&call ...) forms continue; an empty operand list is rejected in MatchAmpCallArgs.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpCall))!=null)
{
return MatchAmpCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// (&call) with no operands fails here, before any sub-match is tried.
if(!((object) exp == (object) Compound.nil ))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_result=null;
// The first operand has to be a (&dot a b) form, which binds SymbolA and SymbolB and then runs
// continuation 19.
var_result=MatchAmpDotThenContinue(exp.car,cframe,env,globals);
// The remaining operands in exp.cdr go to continuation 21 once for each frame the first operand
// produced.
return var_result.flatmap(new GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}));
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// An empty list fails; otherwise the first element must be a &paramlist form.
if(!((object) exp == (object) Compound.nil ))
{
// MatchCallParamList binds Args from the first element, and continuation 20 then receives the
// remaining elements with each resulting frame.
return MatchCallParamList(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,20,new object[]{exp.cdr,env,globals}));
}
else
{

return KStream.theEmptyStream;
}
}

/// <summary>
/// Same start-of-list choice as BindArgsList: exp is passed both as the list and as iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolTList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindSymbolTListSegment(exp,exp,cframe,env,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolTListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// SymbolT gets the whole list as one segment; like the other segment binders it never fails.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolT,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}

/// <summary>
/// Same &amp;paramlist test as MatchArgsParamList, but the operands are bound through the
/// BindCallArgsList path.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpParamList))!=null)
{
return BindCallArgsList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Passes exp twice, so the Args segment begins at the first operand.
return BindCallArgsSegment(exp,exp,cframe,env,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Args,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}

/// <summary>
/// Continuation 19 is given the whole original exp, not just the operands that MatchAmpDot took
/// apart.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDotThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_result=null;
var_result=MatchAmpDot(exp,cframe,env,globals);
// flatmap runs continuation 19 on each frame from MatchAmpDot; a failed match leaves it no frame
// to work on.
return var_result.flatmap(new GenericInternalFunction(this,19,new object[]{exp,env,globals}));
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRefAfterDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Ref is bound to the complete expression, with no shape test, so this step always succeeds.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Ref,exp));
return cframe;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Only (&dot ...) forms pass; the operand count is enforced in BindAmpDotOperands.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpDot))!=null)
{
return BindAmpDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAmpDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Requires exactly two operands: for (&dot obj member) SymbolA is bound to obj and SymbolB to
// member, while one or three operands give the empty stream.
if(exp.Length()==2)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA,exp.car));
// exp moves on one cell so that the next car read is the second operand.
exp=exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB,exp.car));
exp=exp.cdr;
// The frame carrying both bindings is the single result.
return cframe;
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Matches a &paramlist form and hands its operands to EmptyArgsFrame, which accepts only an empty
// operand list.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpParamList))!=null)
{
return EmptyArgsFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Succeeds only for (&paramlist) with no operands. The frame comes back unchanged, with no binding
// added, so Args stays unbound on this path.
if((object)exp==(object)Compound.nil )
{
return cframe;
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpIdSymbolX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Same &id test as MatchAmpId, but the single operand is bound to SymbolX instead of IdName.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpId))!=null)
{
return BindSymbolX(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolX(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Exactly one operand is required, by the same non-nil exp with nil cdr test as BindIdName2: (&id
// x) binds SymbolX to x, while (&id) or (&id x y) fails.
if(! ((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil )))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX,exp.car));
return cframe;
}
else
{

return KStream.theEmptyStream;
}
}

/// <summary>
/// Makes the same field-name choice as BuildValinarrayCall in its first statement, defining
/// ResultingFieldName from CondFunc, Params, NewFieldName and OriginalFieldName before building
/// anything. It does not use Ref, Args, ForceArgTypes or ValinarrayKeyword.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFieldAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.ResultingFieldName,env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MappingSymbols.NewFieldName) : env.lookupVariable(MappingSymbols.OriginalFieldName))).forceAllSolutions();
// Returns only the DotKeyword call, ArrowRes of SymbolA with IdKeyword of ResultingFieldName,
// without the valinarray wrapper or the forced argument list.
return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.ResultingFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingPairAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// cframein keeps the frame as it was on entry, so the second alternative starts from it and not
// from any frame that ParseBindingPairSecond produces.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframein=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_result=null;
var_result=ParseBindingPairSecond(exp,cframe,env,globals);
// The second alternative is passed as GenericPromise 18 holding exp, cframein, env and globals
// rather than as an evaluated stream. interleave combines its frames with those of
// ParseBindingPairSecond into one stream.
return var_result.interleave(new GenericPromise(this,18,new object[]{exp,cframein,env,globals}));
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCallBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Delegates directly; every &call test and binding happens in MatchAmpCallBinding.
return MatchAmpCallBinding(exp,cframe,env,globals);
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCallBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Only (&call ...) forms pass; their operands must then be binding pairs.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpCall))!=null)
{
return MatchBindingPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// An empty operand list fails before ParseBindingPair is ever called.
if(!((object) exp == (object) Compound.nil ))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable var_result=null;
// The first operand is parsed as a binding pair, and each frame that results continues below.
var_result=ParseBindingPair(exp.car,cframe,env,globals);
// Continuation 17 receives the remaining operands exp.cdr along with each frame from the first
// pair.
return var_result.flatmap(new GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals}));
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Accepts a list of exactly one element: exp must be non-nil and its cdr nil. That single element
// is then matched by MatchEmptyParamListItem.
if(! ((object) exp == (object) Compound.nil || ! ((object) exp.cdr == (object) Compound.nil )))
{
return MatchEmptyParamListItem(exp.car,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamListItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// The element has to be a &paramlist form; its operand list goes on to FrameIfEmpty.
if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,MappingSymbols.AmpParamList))!=null)
{
return FrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{

return KStream.theEmptyStream;
}
}
}
}
