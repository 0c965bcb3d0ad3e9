/*
 * Matches the expression bound to Expression against two pattern shapes and, when one matches,
 * builds a replacement call expression from the values the match captured. Each Evaluate…Form
 * method checks one functor symbol and hands the argument list to an Extend… method that adds
 * bindings to the frame. Returning KStream.theEmptyStream signals no match, and returning a frame
 * signals success. The list walkers chain one element's match into the rest through flatmap, using
 * numbered GenericInternalFunction continuations that carry the list tail, env and globals.
 * ExecuteQuery tries ExpandSecondMatch before ExpandFirstMatch, adjoins the first resulting frame
 * to the environment, and picks its output from the migration flag and, for the first pattern, the
 * UseDefinstance flag.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
 public partial class QueryClosure3 : ClosureAtom
 {
/// <summary>
/// Accepts exp only when the helper returns non-null for the ToGs symbol, then passes the argument
/// list (the cdr) on; for any other shape it returns the empty stream, which callers read as no
/// match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ToGs))!=null)
{
return this.EvaluateRestArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Walks an argument list. The head must match as a Point form, which binds X1 and Y1. Each frame
/// that results is passed through flatmap to continuation 6 together with the tail, env and
/// globals. An empty list returns the empty stream, so nil never matches here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.EvaluateAssignmentForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for a list of exactly one element: (p) passes p to EvaluateBindingForm, while nil
/// or (p q) give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
return EvaluateBindingForm(exp.car, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Uses the same Point functor as EvaluateAssignmentForm but binds X2 and Y2 instead of X1 and Y1,
/// so two Point forms can be matched into one frame under distinct names.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Point))!=null)
{
return this.ExtendFrameWithPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly two arguments. For the argument list (a b), X2 is bound to a and Y2 to b, each
/// stored as the element itself with no evaluation. Any other length returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length() == 2))
{
// The frame returned by addBinding is kept, so the second binding is added to the frame that
// already holds the first, and that frame is the success result.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Point form for the first position; its argument list goes to ExtendFrameWithAssignment, which
/// binds X1 and Y1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssignmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Point))!=null)
{
return this.ExtendFrameWithAssignment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Uses the same two-argument check as ExtendFrameWithPair: (a b) yields X1 = a and Y1 = b, while a
/// one- or three-element list yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length() == 2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the DotRef functor and binds its two arguments to X and Y, the same names that
/// EvaluatePairForm binds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef))!=null)
{
return this.ExtendFrameWithTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// For (a b) this binds X = a and Y = b; any length other than 2 gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length() == 2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Starts from the empty PairFrame rather than a passed-in frame, so the result holds only one
/// binding. For (e) it binds Expression to e, the symbol that ExecuteQuery looks up.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Only a one-element list is accepted; nil and longer lists return the empty stream.
if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Entry point; delegates unchanged to ExecuteQuery.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return this.ExecuteQuery(env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Takes the head of the value bound to Expression as the expression to match; both match attempts
// below start from the empty PairFrame.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp param = env.lookupVariable(SymbolRegistry.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The second pattern is tried first. When both could match, this branch wins and ExpandFirstMatch
// is never evaluated, so swapping the order changes the output.
if ((tempFlowable = ExpandSecondMatch(param, frame, env, globals)) != KStream.theEmptyStream)
{
// Only the first frame of the match stream is adjoined, so any further alternative matches are
// ignored. The extended environment makes the captured bindings visible to the lookups below.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempFlowable.getHead());
// The migration flag is called as a function with no arguments; any result other than
// Globals.FALSE selects the logging branch.
if (env.lookupVariable(SymbolRegistry.IsCurrentMigrationToNewNetPlatform).apply(Compound.nil,null,globals).getHead() != Globals.FALSE)
{
// The log function is applied first to the single-element list holding WhatsThisModeSymbol, and
// its result is then applied to an argument built from Expr. The FormSymbols slots are filled on
// first use through ?? and reused afterwards, so each constant list is allocated once.
return env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc).apply(FormSymbols.CompoundSlot030 ?? (FormSymbols.CompoundSlot030 = new Compound(FormSymbols.WhatsThisModeSymbol, Compound.nil)),null,globals).apply(env.lookupVariable(SymbolRegistry.Expr).crossCons(Compound.nil),null,globals);
}
// Builds a call whose callee is the identifier made from VbSupportWhatsThisMode and whose argument
// is ArrowRes applied to X, with the argument list assembled through crossCons.
return env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot031 ?? (FormSymbols.CompoundSlot031 = new Compound(FormSymbols.VbSupportWhatsThisMode, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
else 
{
// Reached only when the second pattern produced no frames.
if ((tempFlowable = ExpandFirstMatch(param, frame, env, globals)) != KStream.theEmptyStream)
{
// As in the first branch, only the head frame of the match stream is adjoined to the environment.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempFlowable.getHead());
// The same migration check comes before any use of UseDefinstance, so logging takes priority here
// too.
if (env.lookupVariable(SymbolRegistry.IsCurrentMigrationToNewNetPlatform).apply(Compound.nil,null,globals).getHead() != Globals.FALSE)
{
return env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc).apply(FormSymbols.CompoundSlot030 ?? (FormSymbols.CompoundSlot030 = new Compound(FormSymbols.WhatsThisModeSymbol, Compound.nil)),null,globals).apply(env.lookupVariable(SymbolRegistry.Expr).crossCons(Compound.nil),null,globals);
}
// Unlike the migration flag, UseDefinstance is read as a plain value and not called. A non-FALSE
// value wraps ArrowRes(X) with DotKeyword, together with the identifier made from
// DefInstanceSymbol, before it becomes the call argument.
if (env.lookupVariable(SymbolRegistry.UseDefinstance).getHead() != Globals.FALSE)
{
return env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot031 ?? (FormSymbols.CompoundSlot031 = new Compound(FormSymbols.VbSupportWhatsThisMode, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot029 ?? (FormSymbols.CompoundSlot029 = new Compound(FormSymbols.DefInstanceSymbol, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
}
else 
{
// Gives the same output as the non-logging result of the first branch.
return env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(FormSymbols.CompoundSlot031 ?? (FormSymbols.CompoundSlot031 = new Compound(FormSymbols.VbSupportWhatsThisMode, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
}
else 
{
tempFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Neither pattern matched, so the result is Compound.nil and not the empty stream.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
}
/// <summary>
/// Runs the Call pattern on exp, then passes each resulting frame, along with the original exp, env
/// and globals, to continuation 5 through flatmap; if the pattern gives the empty stream, no frames
/// reach the continuation.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
flowable = EvaluateDefinitionForm(exp, cframe, env, globals);
return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
}
/// <summary>
/// Binds Expr to the whole expression passed in, not to one part of it, and returns the frame
/// produced by addBinding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddQuotedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}
/// <summary>
/// Accepts the Call functor and sends its argument list element by element through
/// EvaluateRemainingDefinitions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call))!=null)
{
return this.EvaluateRemainingDefinitions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the head of the Call argument list as a DotRef form, which binds X and Y, and hands the
/// tail to continuation 4 for every frame that results. An empty list gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingDefinitions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.EvaluatePairForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Walks the list the same way as EvaluateRemainingDefinitions, but each head must be a ParamList
/// form and the tail goes to continuation 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.EvaluateSingleBindingForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Returns the frame unchanged only when exp is a one-element list whose element equalp
/// Globals.TRUE: (TRUE) passes, while nil, (FALSE) or any two-element list gives the empty stream.
/// Nothing is bound here, so the method only filters frames.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrameIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
{
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Accepts the ParamList functor and binds its single argument to Forma through
/// ExtendFrameWithSingleBinding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList))!=null)
{
return this.ExtendFrameWithSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// For the one-element argument list (f), binds Forma to f; empty or longer lists give the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Forma, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Accepts the DotRef functor and passes its argument list to ExtendFrameWithPairBindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef))!=null)
{
return this.ExtendFrameWithPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the same X and Y names as ExtendFrameWithTwoBindings, so frames from either method expose
/// the captured pair under identical symbols; a list of any length other than 2 is rejected.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length() == 2))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Mirrors ExpandFirstMatch, but takes its initial frames from EvaluateArguments and sends each one
/// to continuation 2; ExecuteQuery tries this method first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
flowable = EvaluateArguments(exp, cframe, env, globals);
return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
}
/// <summary>
/// Works the same as AddQuotedBinding: binds Expr to the whole expression and returns the extended
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNestedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
return cframe;
}
}
}
