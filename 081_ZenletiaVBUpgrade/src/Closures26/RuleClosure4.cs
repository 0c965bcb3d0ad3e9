/*
 * Implements a rule closure with four alternative clauses, one per closureid value, each of which
 * matches an argument list, binds pattern variables into a frame, and evaluates a predicate body
 * in the closure environment extended by that frame. Clause 3 matches a TypeAmp form led by
 * ControlArrayName, clause 2 a single VbUserTypeSymbol value, clause 1 a single Vb6RefSymbol
 * value, and clause 0 an IdAmp form followed by a string split at an underscore. Head and body
 * helpers return theEmptyStream for no match, a frame as a one-solution stream, or a lazy stream
 * of frames. Multi-step matches chain through flatmap and interleave, using
 * GenericInternalFunction and GenericPromise objects that call back into call with a numeric label
 * and a saved state array.
 */
namespace Zenletia.VBUpgrade.Closures26 {

/// <summary>
/// Each instance runs the single clause chosen by its closureid field. The call method dispatches
/// every deferred continuation this class creates, so the label numbers passed to the
/// GenericInternalFunction and GenericPromise constructors must match the cases in call.
/// </summary>
[System.Serializable]
public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

/// <summary>
/// Head of clause 3. The argument list must hold exactly one element, so nil and lists of two or
/// more elements give theEmptyStream. Matching starts from the empty PairFrame.nil, and the one
/// argument is handed to CheckFunctorExpression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
return CheckFunctorExpression(exp.car, cframe, env, globals);} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Goes on only when WfeHelper.wfeFunctorCheckExpression returns non-null for exp with
/// TypeAmpSymbol. That returned Compound's operands (its cdr) then go to BindPairedArgument; a null
/// result means no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures26.WellKnownSymbols.TypeAmpSymbol)) != null) {
return BindPairedArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// There must be exactly two operands, and the first must be equalp to ControlArrayName; the second
// is bound to InnerTypeSymbol. For operands (ControlArrayName T) the result is a frame holding
// InnerType = T. One or three operands, or any other first operand, give theEmptyStream.
bool run = !(exp.Length() == 2);if ( !run ) {
run = exp.car.equalp(Closures26.VbUpgradeNameAtoms.ControlArrayName);if ( !run ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else {
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.InnerTypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
return cframe;}} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of clause 3, run in the environment extended with the head's frame. It looks up
/// IsToActiveXSymbol and applies it to a one-element list holding InnerType's value, passing a null
/// expression; that result stream is the clause's answer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Closures26.WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.InnerTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);}
/// <summary>
/// Head of clause 2. There must be exactly one argument, and AMHelper.isType must confirm it
/// against VbUserTypeSymbol in env; it is then bound to TypeRefSymbol in a fresh frame. Any other
/// shape, or a failed type test, gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;bool run = ( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);if ( !run ) {
run = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Closures26.WellKnownSymbols.VbUserTypeSymbol, exp.car, env, globals);if ( !run ) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.TypeRefSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return cframe;} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of clause 2, evaluated inside out. The GetCompleteNameSymbol slot of the SymbolTable value
/// is applied to TypeRef, and that result, wrapped as a one-element list, is passed to
/// IsTypeCompleteNameToActiveX. SymbolTableSymbol is looked up in the environment; only TypeRef
/// comes from this clause's frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Closures26.WellKnownSymbols.IsTypeCompleteNameToActiveXSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(Closures26.WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(Closures26.WellKnownSymbols.TypeRefSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);}
/// <summary>
/// Head of clause 1. It has the same shape as BindTypedArgument, but tests the single argument
/// against Vb6RefSymbol and binds it to RefSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;bool run = ( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);if ( !run ) {
run = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Closures26.WellKnownSymbols.Vb6RefSymbol, exp.car, env, globals);if ( !run ) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.RefSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return cframe;} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of clause 1. It first defines ModuleSymbol in env as the symbol table's GetModuleSymbol
/// lookup of Ref, forcing all solutions. The test below and EvaluateWithGenerator both read Module,
/// so this definition has to come first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Closures26.WellKnownSymbols.ModuleSymbol,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.GetModuleSymbol, env.lookupVariable(Closures26.WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(Closures26.WellKnownSymbols.RefSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
// Only the first answer of IsString on Module is checked, through getHead. If it is FALSE, the
// answer is IsArgumentFromActiveXEvent applied to Ref and CurrentSubName; otherwise
// EvaluateWithGenerator decides.
return (object)env.lookupVariable(Closures26.WellKnownSymbols.IsStringSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.ModuleSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Closures26.WellKnownSymbols.IsArgumentFromActiveXEventSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.RefSymbol).crossCons(env.lookupVariable(Closures26.WellKnownSymbols.CurrentSubNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : EvaluateWithGenerator(env, globals);}
/// <summary>
/// Defines two more variables in env, in this order. CompleteName is the GetCompleteName lookup of
/// CompleteNameToTypeDot applied to Module; RefCompleteName is the GetCompleteNameSafe lookup of
/// Ref. Both are forced to all solutions. RefCompleteName is read only later, by
/// ReduceConditionTrue through label 9, so it must be defined before the flatmap below.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithGenerator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Closures26.WellKnownSymbols.CompleteNameSymbol,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(Closures26.WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(Closures26.WellKnownSymbols.CompleteNameToTypeDotSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.ModuleSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Closures26.WellKnownSymbols.RefCompleteNameSymbol,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.GetCompleteNameSafeSymbol, env.lookupVariable(Closures26.WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(Closures26.WellKnownSymbols.RefSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
// Each answer of IsTypeCompleteNameToActiveX for CompleteName passes through label 9. That
// continuation keeps a non-FALSE answer and replaces FALSE by the RefCompleteName test, so the
// result acts as a short-circuit or of the two tests.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr = env.lookupVariable(Closures26.WellKnownSymbols.IsTypeCompleteNameToActiveXSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.CompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
RuleClosure4 copy = this;
int closureid = 9;
object[] closurestate = {env, globals};
return consexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));}
/// <summary>
/// Continuation for label 9. A symbolic arg, one not reduced to a constant, raises
/// UnknownErrorException. A constant other than FALSE is returned unchanged, so TRUE yields TRUE
/// without the second test ever running. FALSE starts IsCompleteNameEventActiveXToActiveX on
/// RefCompleteName, and its answers pass through label 8.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool run = !arg.symbolicP();if ( !run ) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
run = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if ( !run ) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr = env.lookupVariable(Closures26.WellKnownSymbols.IsCompleteNameEventActiveXToActiveXSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.RefCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
RuleClosure4 copy = this;
int closureid = 8;
object[] closurestate = {env, globals};
return consexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));} else {
return arg;}}
/// <summary>
/// Continuation for label 8. It runs the same symbolic check as ReduceConditionTrue; after that,
/// FALSE stays FALSE and any other constant is returned as is. Each answer of the second test
/// therefore passes through unchanged once it is known to be constant.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
bool run = !arg.symbolicP();if ( !run ) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
run = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if ( !run ) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;} else {
return arg;}}
/// <summary>
/// Head of clause 0, which needs at least one argument; nil gives theEmptyStream. The first
/// argument is matched by EvaluateSingleExpression, and each resulting frame is filtered by label 2
/// (ApplyNegatedCondition). Every surviving frame is then extended by label 6, using the remaining
/// arguments saved in state as exp.cdr.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr = EvaluateSingleExpression(exp.car, cframe, env, globals);
RuleClosure4 copy = this;
int closureid = 2;
object[] closurestate = {env, globals};
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr1 = consexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));
RuleClosure4 copy1 = this;
int closureid1 = 6;
object[] closurestate1 = {exp.cdr, env, globals};
return consexpr1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy1, closureid1, closurestate1));} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Reached through label 6 with the arguments after the first and a frame from the earlier steps.
/// Exactly one more argument is required. It is matched by EvaluateSexp, and every frame produced
/// is filtered through label 5 (NegateResult).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr = EvaluateSexp(exp.car, cframe, env, globals);
RuleClosure4 copy = this;
int closureid = 5;
object[] closurestate = {env, globals};
return consexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Filter body for label 5. It applies EqualPredicate to RefName and to String applied to the
/// elements of Control; crossAppend splices the segment's elements in rather than adding the
/// segment as one item. A non-FALSE equality yields FALSE, and anything else yields TRUE. A split
/// therefore survives only when RefName differs from String of the Control segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Closures26.WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.RefNameSymbol).crossCons(env.lookupVariable(Closures26.WellKnownSymbols.StringSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.ControlSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateStringAtom(exp, cframe, env, globals);}
/// <summary>
/// Only a StringAtom matches. Its characters, as the list from toCharList, are split by
/// EvaluateCharList; any other expression gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// The same list is passed twice: once as the scan position and once as iseg, the fixed start of
/// every Control segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return InterleaveSegments(exp, exp, cframe, env, globals);}
/// <summary>
/// Lazily yields one frame for each underscore in the character list. Control is bound to the
/// segment from iseg up to the underscore, and Event to everything after it. For a_b_c, the first
/// frame has Control over a and Event over b_c. When the promise resumes, the second frame has
/// Control over a_b and Event over c. The trailing c holds no underscore, so the stream then ends.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// splitframe keeps the incoming frame without Control. A resumed scan therefore binds a fresh
// Control instead of stacking a second one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame splitframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable variant1 = null;
// isegcp starts empty, from iseg to the scan position. It is bound before the loop, and setEnd
// moves its end forward as characters are passed. On a match it spans from iseg up to, but not
// including, the underscore.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegcp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.ControlSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)isegcp)));
while ( (object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
// On the first underscore found, the frame from EvaluateNonNilTail is returned combined by
// interleave with a label 3 promise. That promise restarts this scan just after the underscore,
// with the same iseg and splitframe, so later splits are produced only on demand.
bool run = (object)(variant1 = EvaluateNonNilTail(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if ( run ) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisexpr = variant1;
RuleClosure4 copy = this;
int closureid = 3;
object[] closurestate = {exp, iseg, splitframe, env, globals};
return promisexpr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));
}
exp = exp.cdr;
isegcp.setEnd(exp);
}
// The loop exits only when exp is nil, and EvaluateNonNilTail returns theEmptyStream for nil, so
// reaching this line yields no frames.
return EvaluateNonNilTail(exp, cframe, env, globals);}
/// <summary>
/// Matches only when exp is non-nil and its first character is equalp to UnderscoreChar; the
/// characters after the underscore go to BindSegment. Any other position gives theEmptyStream,
/// which tells InterleaveSegments to advance.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNonNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Closures26.VbUpgradeNameAtoms.UnderscoreChar)) ) {
exp = exp.cdr;} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
return BindSegment(exp, exp, cframe, env, globals);}
/// <summary>
/// Binds EventSymbol to a segment from exp to the end of the list (Compound.nil) and returns the
/// extended frame as a one-solution stream. When the underscore is the last character, exp is nil
/// and the segment is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.EventSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));}
/// <summary>
/// Filter body for label 2, which applies IsArgInList to Ref and to a list chosen by CurrentSub.
/// Only the first answer of Null is consulted. When Null says CurrentSub is null, the double test
/// picks Segment applied to no arguments. Otherwise it picks the ArgsWordSymbol slot of CurrentSub
/// through the_sexecuting.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegatedCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(Closures26.WellKnownSymbols.IsArgInListSymbol);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhs = env.lookupVariable(Closures26.WellKnownSymbols.RefSymbol);
return proc.apply(lhs.crossCons(((env.lookupVariable(Closures26.WellKnownSymbols.NullSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.CurrentSubSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Closures26.WellKnownSymbols.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.ArgsWordSymbol, env.lookupVariable(Closures26.WellKnownSymbols.CurrentSubSymbol)))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindExpressionAndFlatmap(exp, cframe, env, globals);}
/// <summary>
/// Binds RefSymbol to the whole first argument and continues through label 0 with that frame. Label
/// 0 sends the argument to CheckWfeExpression; the frame is a single solution, so the check runs
/// once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionAndFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr = null;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.RefSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
consexpr = cframe;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable consexpr1 = consexpr;
RuleClosure4 copy = this;
int closureid = 0;
object[] closurestate = {exp, env, globals};
return consexpr1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate));}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return CheckWfeExpression(exp, cframe, env, globals);}
/// <summary>
/// Accepts only an expression for which WfeHelper.wfeFunctorCheckExpression returns non-null with
/// IdAmpSymbol; its operands go to BindFirstOperand.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures26.WellKnownSymbols.IdAmpSymbol)) != null) {
return BindFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// The IdAmp form must have exactly one operand, which is bound to RefNameSymbol. For a first
/// argument (IdAmp n), the frame then holds Ref = the whole form and RefName = n. Zero or several
/// operands give theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures26.WellKnownSymbols.RefNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return cframe;} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
/// <summary>
/// Body of clause 0, evaluated inside out. String builds a value from the Control segment's
/// elements, IdAmp is applied to it, and the symbol table's GetTypeSymbol slot looks up that
/// result. IsToActiveX is then applied to the type found. Each step wraps its argument in a
/// one-element list with crossCons.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToSegmentChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Closures26.WellKnownSymbols.IsToActiveXSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Closures26.WellKnownSymbols.GetTypeSymbol, env.lookupVariable(Closures26.WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(Closures26.WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.StringSymbol).apply(env.lookupVariable(Closures26.WellKnownSymbols.ControlSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);}
/// <summary>
/// Runs the deferred work created by this class. Label 0 continues matching clause 0's first
/// argument; labels 1 and 4 filter a multi-valued test one answer at a time; labels 2 and 5 run the
/// filters ApplyNegatedCondition and NegateResult. Label 3 resumes the underscore scan, label 6
/// matches the remaining arguments, labels 7 and 10 run the clause 0 and clause 3 bodies per frame,
/// and labels 8 and 9 reduce clause 1's condition. state is the array saved when the continuation
/// was built.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable variant1;
object[] closurestate;
switch (label) {
case 10:
// Labels 10 and 7 take globals from state[0] but extend this closure's inherited env member with
// the frame in arg. addjoinresult is a static member of InternalFunction, written here and read
// straight away on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
result = ApplyToEmptyArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 9:
result = ReduceConditionTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;
case 8:
result = ReduceConditionFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
break;
case 7:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
result = ApplyToSegmentChain(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 6:
result = EvaluateHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 5:
variant1 = null;
// NegateResult runs in the saved environment extended with the frame arg, and an empty result
// drops the frame.
variant1 = NegateResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
if ( (object)variant1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} else {
// Here a single value serves as its own one-element stream, so it is compared with FALSE directly.
// A non-FALSE value keeps the frame arg, and FALSE drops it.
if ( variant1.isSingletonStream() ) {
if ( (object)variant1 != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) { 
return arg; 
} 
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} else {
// flatmap is called on variant1. The frame arg is
// carried in state for label 4, the same way label 1 serves case 2.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisexpr = variant1;
RuleClosure4 copy = this;
int closureid = 4;
object[] closurestate1 = {arg};
return promisexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate1));
}
}
break;
case 4:
// Continuation of the multi-valued case. A non-FALSE element passes on the stored frame, and
// FALSE drops this solution.
if ( (object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) { 
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} 
break;
case 3:
// state[0] is the cell holding the underscore just matched, so the scan resumes one cell past it.
// The original iseg and splitframe are reused, so Control for later splits still starts at the
// first character.
result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
break;
case 2:
variant1 = null;
// ApplyNegatedCondition runs in the saved environment extended with the frame arg from the first
// argument's match. The empty, single and multi-valued outcomes are handled as in label 5, with
// label 1 filtering a multi-valued answer.
variant1 = ApplyNegatedCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
if ( (object)variant1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} else {
if ( variant1.isSingletonStream() ) {
if ( (object)variant1 != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) { 
return arg; 
} 
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisexpr = variant1;
RuleClosure4 copy = this;
int closureid = 1;
object[] closurestate1 = {arg};
return promisexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate1));
}
}
break;
case 1:
// Same filtering as label 4, for the frame stored by case 2.
if ( (object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) { 
result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} 
break;
case 0:
// state[0] is the first argument saved by BindExpressionAndFlatmap, and arg is the frame holding
// Ref.
result = EvaluateCheckedExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return result;}
/// <summary>
/// Selects which clause apply runs, from 0 to 3; getcopy passes it on to the copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env is forwarded to the base ClosureAtom, and cid chooses the clause.
/// </summary>
public RuleClosure4(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
    closureid = cid;
}
/// <summary>
/// Runs the clause chosen by closureid: its head matches args using the inherited env, and on a
/// match the body runs in env adjoined with the frame. Clauses 2 and 1 use only the first frame,
/// through getHead. Clauses 3 and 0 do the same unless exp is CallXOperatorSymbol; in that case
/// every frame is flatmapped through label 10 or label 7, so each solution contributes.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable variant = null;
object[] closurestate;
switch (closureid) {
case 3:
variant = ProcessFirstArgument(args, env, globals);
if ( (object)variant != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
if ( (object)exp != (object)Closures26.WellKnownSymbols.CallXOperatorSymbol ) { 
result = ApplyToEmptyArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)variant.getHead()), globals); 
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisexpr = variant;
RuleClosure4 copy = this;
int closureid = 10;
object[] closurestate1 = {globals};
result = promisexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate1));
}
} 
break;
case 2:
variant = BindTypedArgument(args, env, globals);
if ( (object)variant != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
result = ApplyExecutingSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)variant.getHead()), globals); 
}
break;
case 1:
variant = BindTypedOperand(args, env, globals);
if ( (object)variant != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
result = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)variant.getHead()), globals); 
}
break;
case 0:
variant = ProcessSequence(args, env, globals);
if ( (object)variant != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
if ( (object)exp != (object)Closures26.WellKnownSymbols.CallXOperatorSymbol ) { 
result = ApplyToSegmentChain(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)variant.getHead()), globals); 
} else {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisexpr = variant;
RuleClosure4 copy = this;
int closureid = 7;
object[] closurestate1 = {globals};
result = promisexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)copy, closureid, closurestate1));
}
}
break;
}
// On no match, the result is empty when exp is CallXOperatorSymbol. Otherwise a SymbolAtom exp is
// returned as the result, and any other exp raises OutOfTheLanguageException.
if ( (object)variant == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { 
if ( (object)exp == (object)Closures26.WellKnownSymbols.CallXOperatorSymbol ) { 
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
} else {
if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) { 
result = exp; 
} else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;}
/// <summary>
/// The copy keeps the clause number and takes the given environment. globals is passed as null,
/// since the constructor forwards only env to the base.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new RuleClosure4(closureid, env, null);}
}

}
