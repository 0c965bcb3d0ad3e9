/*
 * Implements four closures in one class, chosen by closureid: 0 evaluates its one argument with
 * Eval, 1 splits its one compound argument into functor and rest, runs closure 2 over the rest
 * through MapSegment and applies the evaluated functor to the results, 2 hands its argument to
 * EvalDepthFirst, and 3 returns Extend applied to the Epair of a cached (ClassNotSupported TRUE)
 * compound. Each closure first runs a Match* method that turns the argument list into a frame or
 * the empty stream. It then runs its Eval* body in its environment adjoined with that frame. When
 * matching fails, apply decides the result from exp.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {

[System.Serializable]
public class PairGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Matches only a one-element argument list: for (t) a new frame gets Type bound to t, while () or
// (t u) fail. The frame itself is returned as the Flowable result, and apply takes its head.
Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return binds;}
 else {
// Failure is signalled by this shared empty-stream instance, which apply tests for with == against
// the same object.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The (ClassNotSupported TRUE) compound is built on the first call and kept in the static
// VbRuntimeNames.PendingCompound117. Every later call, from any PairGoal instance, reuses that
// same object.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound notSupported;if (VbRuntimeNames.PendingCompound117 != null) {notSupported = VbRuntimeNames.PendingCompound117;}
 else {notSupported = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.ClassNotSupported)) ,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
VbRuntimeNames.PendingCompound117 = notSupported;}
// Epair is applied to the cached compound as its argument list. Its result is wrapped in a
// one-element list, and Extend is applied to that list. null is passed as the exp argument of both
// apply calls.
return env.lookupVariable(SymbolCatalog.Extend).apply(env.lookupVariable(SymbolCatalog.Epair).apply(notSupported ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Uses the same one-argument rule and starts pattern matching from an empty frame. For example,
// ((f a b)) goes on with (f a b), while () or (x y) give the empty stream.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {return MatchPairPattern(exp.car,cframe,env,globals);
}
 else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="SEXP"/&gt;&lt;PARAMETER name="cframe" type="FRAME"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The well-formedness match yields frames holding Functor and Rest. Each frame is then passed
// through callback label 0, which adds the OriginalStructure binding.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable umpsol;{umpsol = null ;umpsol = MatchWellFormedExpression(exp,cframe,env,globals);
// The state array must hold exp, env and globals in this order, because call label 0 reads
// state[0], state[1] and state[2] in that order.
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(umpsol)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] {exp,env,globals}));}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="SEXP"/&gt;&lt;PARAMETER name="cframe" type="FRAME"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
// Runs as callback label 0 for each matched frame. exp here is the value MatchPairPattern
// received, not the value that wfeCheckExpression returned inside MatchWellFormedExpression.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
// The extended frame becomes this element's result in the flatmap.
return cframe;}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="SEXP"/&gt;&lt;PARAMETER name="cframe" type="FRAME"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
// wfeCheckExpression returns the expression to use, or null to reject it. A non-null result is
// cast to Compound, so it must be a compound or the cast throws.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {return MatchFunctorAndArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)),cframe,env,globals);}
 else{
// A null from the check gives the empty stream, so the pair match fails.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="cframe" type="FRAME"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A non-empty compound binds Functor to its head. For (f a b), Functor = f and exp becomes (a b).
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = exp.cdr;}
 else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}
// Only a non-empty compound reaches this line; an empty one already returned the empty stream
// above.
return BindRestSegment(exp,exp,cframe,env,globals);
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="iseg" type="COMPOUND"/&gt;&lt;PARAMETER name="cframe" type="FRAME"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Rest is bound to a SegmentAtom over the remaining arguments. (f a b) ends with a segment of (a
// b), and (f) with a segment of the empty list. The value of the assignment, the extended frame,
// is what is returned.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.NewRest,env.lookupVariable(SymbolCatalog.MapSegment).apply(new PairGoal(2,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals)))).forceAllSolutions();
// By this point NewRest holds MapSegment applied to a new closure-2 PairGoal and Rest. Result
// holds the functor, evaluated with env.optimize(), applied to NewRest appended to an empty list.
// Each definition is forced with forceAllSolutions before Result is read back here.
return env.lookupVariable(SymbolCatalog.Result);
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Applies the one-argument rule and binds SymbolX. Closures 0 and 2 share this name, but each
// reads it only from its own adjoined environment.
Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return binds;}
 else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// EvalDepthFirst is looked up when the body runs and gets SymbolX's value as its only argument.
return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals);
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Same as the depth-first match: exactly one argument, bound to SymbolX.
Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return binds;}
 else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///</summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSymbolBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ,null ,globals)))).forceAllSolutions();
// Result was defined and forced as Eval applied to SymbolX's value and the optimized environment.
// It is now read back from env and returned.
return env.lookupVariable(SymbolCatalog.Result);
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="state" type="OBJECT[]"/&gt;&lt;PARAMETER name="arg" type="SEXP"/&gt;&lt;/PARAMETERS&gt;
///&lt;RETURN type="FLOWABLE"/&gt;
///</summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
// Dispatches the GenericInternalFunction callbacks this class creates: label 0 from
// MatchPairPattern and label 1 from apply's pair case. Any other label returns null.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;switch (label) {
case 1:
switch (label) {
// Label 1 adjoins the frame at the head of arg to this closure's own env. The result passes
// through the static InternalFunction.addjoinresult before EvalPairBody reads it, and state[0]
// holds globals.
case 1:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
result=EvalPairBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
break;
case 0:
switch (label) {
// Label 0 treats arg as a frame from the well-formedness match and reads exp, env and globals from
// state.
case 0:result=BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
break;
}
return result;
}
/// <summary>
/// Selects the variant in apply: 0 symbol eval, 1 pair, 2 depth-first, 3 type. With any other
/// value, binds stays null, the failure branch is skipped and apply returns null.
/// </summary>
public int closureid = (0);
public PairGoal(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
: base(env)

{
// Only the id and env, which goes to the base class, are kept; globals is not stored, so callers
// such as getcopy may pass null.
closureid = (cid);
}

/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="exp" type="COMPOUND"/&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;PARAMETER name="globals" type="GLOBALS"/&gt;&lt;/PARAMETERS&gt;
///&lt;RETURN type="FLOWABLE"/&gt;
///</summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// binds starts as null so that an unknown closureid skips the failure test after the switch.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable binds=null;bool umpIfCond;switch (closureid) {
// Each case matches args into a frame, and only on success runs its body in env adjoined with the
// frame at the head of binds. On failure, result stays null until the fallback below sets it.
case 2:{binds = MatchDepthFirstArgument(args,env,globals);
umpIfCond =(binds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!umpIfCond) {result = EvalDepthFirstBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead())),globals);
}
}
break;
// The type closure binds its argument as Type before running EvalTypeBody.
case 3:{binds = MatchTypeArgument(args,env,globals);
umpIfCond =(binds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!umpIfCond) {result = EvalTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead())),globals);
}
}
break;
case 1:{binds = MatchPairArgument(args,env,globals);
umpIfCond =(binds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
// For the pair closure, an exp equal to CallXOperator defers the body. Each matched frame goes
// through callback label 1 via flatmap, instead of the body running at once on the head frame
// only.
if (!umpIfCond) {umpIfCond =(exp == SymbolCatalog.CallXOperator);
if (!umpIfCond) {result = EvalPairBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead())),globals);
}
 else {result = binds.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] {globals}));
}
}
}
break;
// The symbol closure binds SymbolX and then evaluates it with Eval.
case 0:{binds = MatchSymbolArgument(args,env,globals);
umpIfCond =(binds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!umpIfCond) {result = EvalSymbolBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(binds.getHead())),globals);
}
}
break;
}
// On a failed match, exp decides the result. exp = CallXOperator gives the empty stream, and a
// SymbolAtom exp is returned unchanged. Any other exp, including null, raises
// OutOfTheLanguageException.
umpIfCond =(binds != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!umpIfCond) {umpIfCond =(exp != SymbolCatalog.CallXOperator);
if (!umpIfCond) {result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else {umpIfCond =!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!umpIfCond) {result = exp;
}
 else {throw  new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;
}
/// <summary>
///&lt;PARAMETERS&gt;&lt;PARAMETER name="env" type="ENVIRONMENT"/&gt;&lt;/PARAMETERS&gt;
///&lt;RETURN type="CLOSUREATOM"/&gt;
///</summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
// A copy carries the same closureid into the new environment, so it dispatches to the same
// variant.
return new PairGoal(closureid,env,null);
}

}
}
