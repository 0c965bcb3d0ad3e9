/*
 * Rewrites one argument definition held in the ArgDef variable, choosing a branch by matching the
 * head of that definition against a fixed sequence of patterns. Every matcher takes an expression
 * and a frame and returns either the extended frame or KStream.theEmptyStream as failure, so
 * Evaluate tests each result against the empty stream and adjoins the first frame of the first
 * success to the environment. The handlers then talk to each other and to the caller only through
 * environment variables such as OrigTypeValue, CurrentArgName, ArgNames, SolvedArgs, SolvedArgType
 * and IsATypeChanged. Each assignment is forced with forceAllSolutions, so statement order inside
 * a handler is the order the effects happen.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector
{
public partial class TypeCorrectionRule : ClosureAtom
{
/// <summary>
/// Dispatch order is rule form, then multi-argument pattern plus delayed step 39, then the exact
/// one-argument form, then a catch-all that returns the definition unchanged; only if all four
/// yield the empty stream is an OutOfTheLanguageException thrown.
/// </summary>
public Flowable Evaluate (Environment env, Globals globals)
{

// The match works on the head of the ArgDef value, not on the variable's whole value.
Sexp argDef = (env.lookupVariable(SymbolCatalog.ArgDef) as Sexp).getHead();
Flowable matches = null;
Frame frame = (PairFrame.nil as Frame);
// On success only the first frame of the match stream is used; further solutions are ignored.
if (!((matches = this.EvaluateRuleForm(argDef, frame, env, globals)) == KStream.theEmptyStream))
 {

env = env.adjoin((matches.getHead() as Frame));
return this.Execute(env, globals);
}
else
{

// The pattern match alone is not enough: its frames are fed through the delayed call below, and
// only a non-empty result from that selects ProcessDefinitions.
Flowable patternMatches = this.MatchPattern(argDef, frame, env, globals);
// 39 selects which delayed body GenericInternalFunction runs; env and globals are passed as its
// captured arguments.
int delayedCallId = 39;
if (!((matches = patternMatches.flatmap((InternalFunction)new GenericInternalFunction(this, delayedCallId, new object[]{env, globals}))) == KStream.theEmptyStream))
 {

env = env.adjoin((matches.getHead() as Frame));
return this.ProcessDefinitions(env, globals);
}
else
{

// Reached only when the pattern branch produced nothing, and this matcher additionally requires
// exactly one argument after the functor.
if (!((matches = this.MatchBody(argDef, frame, env, globals)) == KStream.theEmptyStream))
 {

env = env.adjoin((matches.getHead() as Frame));
return this.CompleteSolve(env, globals);
}
else
{

// BindResult binds X to the whole definition, so this branch hands back ArgDef's head as it was.
if (!((matches = this.BindResult(argDef, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
 {

env = env.adjoin((matches.getHead() as Frame));
return (env.lookupVariable(SymbolCatalog.X) as Sexp);
}
else
{
// Raised with the MatchCaseDirective atom as payload when no branch produced a frame.
throw new OutOfTheLanguageException((ComAtomTable.MatchCaseDirective as Flowable));
}
}
}
}
}
/// <summary>
/// Catch-all matcher: it extends the given frame with X bound to the expression and never returns
/// the empty stream itself.
/// </summary>
public Flowable BindResult (Sexp expr, Frame cframe, Environment env, Globals globals)
{
cframe = (cframe.addBinding(new Binding(SymbolCatalog.X, (expr as Sexp))) as Frame);
return cframe;
}
/// <summary>
/// Handler for a one-argument definition: it records defaults and registers the argument name, then
/// returns ArgDef without changing it.
/// </summary>
public Flowable CompleteSolve (Environment env, Globals globals)
{
// OrigTypeValue gets whatever AmpVariant yields when called with no arguments.
env.setVariable(SymbolCatalog.OrigTypeValue, ((env.lookupVariable(SymbolCatalog.AmpVariant) as Evaluable).apply((Compound.nil as Compound), null, globals) as Sexp)).forceAllSolutions();
env.setVariable(SymbolCatalog.CurrentArgName, (env.lookupVariable(SymbolCatalog.ArgNameKey) as Sexp)).forceAllSolutions();
// ConsSegment is applied to the two-element list (argument name, current ArgNames), and the result
// replaces ArgNames.
env.setVariable(SymbolCatalog.ArgNames, ((env.lookupVariable(SymbolCatalog.ConsSegment) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.ArgNameKey) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.ArgNames) as Flowable).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp)).forceAllSolutions();
return (env.lookupVariable(SymbolCatalog.ArgDef) as Sexp);
}
/// <summary>
/// Accepts only expressions whose functor is AmpArgParamArray; the arguments after the functor go
/// to BindSingleArgument.
/// </summary>
public Flowable MatchBody (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpArgParamArray as Sexp)) as Sexp)) != null)
 {
return this.BindSingleArgument((exp as Compound).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only for exactly one argument of type TLang, binding it to ArgNameKey; for example
/// (name) matches, while () or (name t) fail.
/// </summary>
public Flowable BindSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
{
// True for an empty list or for a list with more than one element.
bool noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
if (!noMatch)
 {
noMatch = !AMHelper.isType(SymbolCatalog.TLang, exp.car, env, globals);
if (!noMatch)
 {
cframe = (cframe.addBinding(new Binding(SymbolCatalog.ArgNameKey, (exp.car as Sexp))) as Frame);
}
else
{
return KStream.theEmptyStream;
}

return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Handler for a definition with a name and optional type segment; each call consumes one entry of
/// SolvedArgs and may rebuild the definition with a resolved type.
/// </summary>
public Flowable ProcessDefinitions (Environment env, Globals globals)
{
// If the Type segment bound by BindSegment is non-empty its first element becomes OrigTypeValue;
// otherwise the AmpVariant default is used, as in CompleteSolve.
env.setVariable(SymbolCatalog.OrigTypeValue, ((env.lookupVariable(SymbolCatalog.IsEmptySegment) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.Type) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals).getHead() == Globals.FALSE ? ((env.lookupVariable(SymbolCatalog.SegmentFirst) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.Type) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals) as Flowable) : ((env.lookupVariable(SymbolCatalog.AmpVariant) as Evaluable).apply((Compound.nil as Compound), null, globals) as Flowable))).forceAllSolutions();
env.setVariable(SymbolCatalog.CurrentArgName, (env.lookupVariable(SymbolCatalog.ArgNameKey) as Sexp)).forceAllSolutions();
env.setVariable(SymbolCatalog.ArgNames, ((env.lookupVariable(SymbolCatalog.ConsSegment) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.ArgNameKey) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.ArgNames) as Flowable).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp)).forceAllSolutions();
// ArgType is read from the front of SolvedArgs here, before SolvedArgs is advanced further down;
// the next statement dereferences it when CheckDefined sees a one-operand KeywordBang form.
env.defineVariable(SymbolCatalog.ArgType, ((env.lookupVariable(SymbolCatalog.SegmentFirst) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SolvedArgs) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals) as Sexp)).forceAllSolutions();
(this.CheckDefined(env, globals).getHead() == Globals.FALSE ? Globals.TRUE : (env.setVariable(SymbolCatalog.ArgType, MUtils.the_sexecuting(SymbolCatalog.Deref, (env.lookupVariable(SymbolCatalog.ArgType) as Sexp)).apply((Compound.nil as Compound), null, globals) as Sexp))).forceAllSolutions();
// Looks up an external type from the symbol name, the current argument name and Args.
env.setVariable(SymbolCatalog.ExternalArgumentType, ((env.lookupVariable(SymbolCatalog.GetExternalArgumentType) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SymbName) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.CurrentArgName) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.Args) as Flowable).crossCons(Compound.nil))))) as Flowable)), null, globals) as Sexp)).forceAllSolutions();
// The nested conditionals reduce to this: when IsNull reports the external type is not null,
// SolvedArgType is ApplyProcedure of SymbName and that type; otherwise it comes from
// ResolveAlternative.
env.setVariable(SymbolCatalog.SolvedArgType, (((env.lookupVariable(SymbolCatalog.IsNull) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.ExternalArgumentType) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : (Globals.FALSE as Sexp).getHead()).getHead() == Globals.FALSE ? (Globals.TRUE as Sexp).getHead() == Globals.FALSE ? Globals.FALSE : this.ResolveAlternative(env, globals) : ((env.lookupVariable(SymbolCatalog.ApplyProcedure) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SymbName) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.ExternalArgumentType) as Flowable).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp))).forceAllSolutions();
// Likewise reduces to: an empty SolvedArgs stays as it is, a non-empty one is replaced by its
// rest, dropping the entry read into ArgType.
env.setVariable(SymbolCatalog.SolvedArgs, (((env.lookupVariable(SymbolCatalog.IsEmptySegment) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SolvedArgs) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : (Globals.FALSE as Sexp).getHead()).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.SolvedArgs) : ((env.lookupVariable(SymbolCatalog.SegmentRest) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SolvedArgs) as Flowable).crossCons(Compound.nil)) as Flowable), null, globals) as Sexp))).forceAllSolutions();
// A solved type of kind NoSpecificType keeps ArgDef as it is; any other solved type goes through
// ApplyFallback, which rebuilds the definition.
return (this.HasMatch(env, globals).getHead() == Globals.FALSE ? this.ApplyFallback(env, globals) : (env.lookupVariable(SymbolCatalog.ArgDef) as Sexp));
}
/// <summary>
/// Returns Globals.TRUE or Globals.FALSE depending on whether SolvedArgType's head is a
/// NoSpecificType.
/// </summary>
public Flowable HasMatch (Environment env, Globals globals)
{

Sexp solvedType = (env.lookupVariable(SymbolCatalog.SolvedArgType) as Sexp).getHead();
Flowable matches = null;
Frame frame = (PairFrame.nil as Frame);
if (!((matches = this.MatchType(solvedType, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
 {
return Globals.TRUE;
}
else
{
matches = (PairFrame.nil as Flowable);
return Globals.FALSE;
}
}
/// <summary>
/// Type test used as a matcher: the frame passes through unchanged on success, and no bindings are
/// added.
/// </summary>
public Flowable MatchType (Sexp expr, Frame cframe, Environment env, Globals globals)
{
if (!AMHelper.isType(SymbolCatalog.NoSpecificType, expr, env, globals))
{
return KStream.theEmptyStream;
}
else return cframe;
}
/// <summary>
/// Marks the argument type as changed and returns a new AmpArgParamArray form built from the
/// argument name and the solved type.
/// </summary>
public Flowable ApplyFallback (Environment env, Globals globals)
{
env.setVariable(SymbolCatalog.IsATypeChanged, (Globals.TRUE as Sexp)).forceAllSolutions();
return ((env.lookupVariable(SymbolCatalog.AmpArgParamArray) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.ArgNameKey) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.SolvedArgType) as Flowable).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp);
}
/// <summary>
/// For an ArgType of the form (KeywordArray t ...) with at least one item, ApplyProcedure runs on
/// SymbName and t; for any other shape the AmpVariant default is returned.
/// </summary>
public Flowable ResolveAlternative (Environment env, Globals globals)
{

Sexp argType = (env.lookupVariable(SymbolCatalog.ArgType) as Sexp).getHead();
Flowable matches = null;
Frame frame = (PairFrame.nil as Frame);
if (!((matches = this.MatchSequence(argType, frame, env, globals)) == KStream.theEmptyStream))
 {

env = env.adjoin((matches.getHead() as Frame));
return ((env.lookupVariable(SymbolCatalog.ApplyProcedure) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SymbName) as Flowable).crossCons(((env.lookupVariable(SymbolCatalog.T) as Flowable).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp);
}
else
{
// The failure path adjoins the empty frame, so no bindings from the failed match leak into env.
matches = (PairFrame.nil as Flowable);
env = env.adjoin((matches.getHead() as Frame));
return ((env.lookupVariable(SymbolCatalog.AmpVariant) as Evaluable).apply((Compound.nil as Compound), null, globals) as Sexp);
}
}
/// <summary>
/// Matches a KeywordArray form and binds its first item; the remaining items are accepted by
/// MatchRemaining.
/// </summary>
public Flowable MatchSequence (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.KeywordArray as Sexp)) as Sexp)) != null)
 {
return this.BindFirstItem((exp as Compound).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Fails on an empty item list; otherwise binds T to the first item and passes the rest on with the
/// tail used as both cursor and segment start.
/// </summary>
public Flowable BindFirstItem (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil))
 {
cframe = (cframe.addBinding(new Binding(SymbolCatalog.T, (exp.car as Sexp))) as Frame);
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return this.MatchRemaining(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the remaining items, matching each with PassThrough; a singleton result just advances the
/// frame, while a multi-solution result hands the rest of the walk to delayed call 40.
/// </summary>
public Flowable MatchRemaining (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

Flowable itemMatches = null;
Frame currentFrame = cframe;
while (!(exp == Compound.nil))
 {
if (!((itemMatches = this.PassThrough(exp.car, currentFrame, env, globals)) == KStream.theEmptyStream))
 {
exp = exp.cdr;
// A singleton stream means one frame, so matching can continue in this loop without branching.
if (itemMatches.isSingletonStream())
 {
currentFrame = (itemMatches.getHead() as Frame);
}
else
{
// The remaining list, segment start, env and globals are captured so the delayed call can resume
// the walk for each alternative frame.
Flowable pending = itemMatches;
int delayedCallId = 40;
return pending.flatmap((InternalFunction)new GenericInternalFunction(this, delayedCallId, new object[]{exp, iseg, env, globals}));
}

}
else
{
// With items left over, FinishMatch returns the empty stream, so one failing item fails the whole
// sequence.
return this.FinishMatch(exp, cframe, env, globals);
}
}
// The loop only exits here once every item is consumed, so FinishMatch succeeds with the frame.
return this.FinishMatch(exp, cframe, env, globals);
}
/// <summary>
/// Accepts any item without adding bindings.
/// </summary>
public Flowable PassThrough (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
/// <summary>
/// Succeeds only if the whole list was consumed.
/// </summary>
public Flowable FinishMatch (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp == Compound.nil)
 {
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Returns Globals.TRUE when ArgType's head has the form (KeywordBang v) with exactly one operand,
/// else Globals.FALSE.
/// </summary>
public Flowable CheckDefined (Environment env, Globals globals)
{

Sexp argType = (env.lookupVariable(SymbolCatalog.ArgType) as Sexp).getHead();
Flowable matches = null;
Frame frame = (PairFrame.nil as Frame);
if (!((matches = this.MatchOperand(argType, frame, env, globals)) == KStream.theEmptyStream))
 {
return Globals.TRUE;
}
else
{
matches = (PairFrame.nil as Flowable);
return Globals.FALSE;
}
}
public Flowable MatchOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.KeywordBang as Sexp)) as Sexp)) != null)
 {
return this.BindSingleOperand2((exp as Compound).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds V to the sole operand; zero or several operands fail.
/// </summary>
public Flowable BindSingleOperand2 (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
 {
cframe = (cframe.addBinding(new Binding(SymbolCatalog.V, (exp.car as Sexp))) as Frame);
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Compares the SourceDecl value with the AmpSubDecl symbol itself, which is passed as is and not
/// looked up in env.
/// </summary>
public Flowable ApplyWrapped (Environment env, Globals globals)
{
return ((env.lookupVariable(SymbolCatalog.IsEqual) as Evaluable).apply((((env.lookupVariable(SymbolCatalog.SourceDecl) as Flowable).crossCons((((SymbolCatalog.AmpSubDecl as Flowable)).crossCons(Compound.nil))) as Flowable)), null, globals) as Sexp);
}
/// <summary>
/// Accepts the functor AmpArgParamArray followed by a name and any number of type items.
/// </summary>
public Flowable MatchPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return this.MatchPatternBody(exp, cframe, env, globals);
}
public Flowable MatchPatternBody (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpArgParamArray as Sexp)) as Sexp)) != null)
 {
return this.BindHeadPattern((exp as Compound).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires at least one argument, the first of type TLang; for example (name t1 t2) binds
/// ArgNameKey to name and passes (t1 t2) on.
/// </summary>
public Flowable BindHeadPattern (Compound exp, Frame cframe, Environment env, Globals globals)
{
bool noMatch = (exp == Compound.nil);
if (!noMatch)
 {
noMatch = !AMHelper.isType(SymbolCatalog.TLang, exp.car, env, globals);
if (!noMatch)
 {
cframe = (cframe.addBinding(new Binding(SymbolCatalog.ArgNameKey, (exp.car as Sexp))) as Frame);
}
else
{
return KStream.theEmptyStream;
}

exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

// The remaining list goes to BindSegment.
return this.BindSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Type to a segment covering every remaining item, so (t1 t2) gives a two-element segment
/// and no items give an empty one, which ProcessDefinitions checks with IsEmptySegment.
/// </summary>
public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = (cframe.addBinding(new Binding(SymbolCatalog.Type, ((new SegmentAtom(exp, (Compound.nil as Compound)) as Flowable)))) as Frame);
}
}
}
