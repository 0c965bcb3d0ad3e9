/*
 * Rewrites one operand by testing it against a fixed series of pattern stages and passing the
 * chosen value to the function bound to m147862's neighbour m147872 in the environment. The
 * closureid field picks the stage set: 1 runs stages 3 through 7, and 0 runs stages 0 through 2.
 * apply binds the single argument under m147862, and the Execute body reads it back and checks
 * each stage's stream against the empty stream in order. A stage can match in two ways: the
 * operand equals the stage keyword directly, or, through a GenericPromise that call later resumes,
 * the operand is a z1147867 form whose one argument equals a stage constant. When no stage
 * matches, the operand is forwarded unchanged.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher; 
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed entirely by closureid. A stage is spread over five methods
    /// (Promise, Entry, KeywordTest, UnwrapArguments, ArgumentCheck), a branch in an Execute body
    /// and a case in call with the same label number, so adding or removing a stage touches all of
    /// them.
    /// </summary>
    [System.Serializable()]
 public class ClauseDispatchClosure : ClosureAtom { public Flowable BindSingleOperand (Compound exp, Environment env, Globals globals) {
// Accepts exactly one argument. The negated test rejects nil (no arguments) and any list whose cdr
// is not nil (two or more). For example, (a) yields a frame binding m147862 to a, while () and (a
// b) yield the empty stream, which apply treats as an arity failure.
Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;  if(!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
frame = frame.addBinding(new Binding(SymbolDefinitions.m147862, (Flowable)exp.car));

// apply reads this frame back through getHead and casts it to Frame before adjoining it to the
// closure environment.
return frame; }  else {  return KStream.theEmptyStream; }
 }
/// <summary>
/// Entry point for closureid 1, reached only after BindSingleOperand succeeded.
/// </summary>
public Flowable ExecuteFormOne (Environment env, Globals globals) {
return ExecuteFormOneBody(env, globals);
 }
public Flowable ExecuteFormOneBody (Environment env, Globals globals) {
// The operand is the head of the value bound in BindSingleOperand, and every stage starts from the
// same empty frame. Stages are tried in the order 3, 4, 5, 6, 7, and the first whose stream
// differs from the empty stream decides the result. Reordering the branches changes which output
// wins if more than one stage could match.
Sexp operand = env.lookupVariable(SymbolDefinitions.m147862).getHead();Flowable match = null;Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((bool)((match = Stage3Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// On a match, the stage's frame is adjoined. It is the empty frame it was given, so no variables
// are added. Next, z1147867 is applied to the one-element list (z1147947), and its result, wrapped
// in a one-element list by crossCons, becomes the argument to m147872. The list is built on first
// use and stored in the static AdoConstantTable field, so later calls reuse the same Compound.
// z1147947 is also the constant Stage3ArgumentCheck accepts, so the keyword form and the wrapped
// form give the same output.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.m147954!= null ? AdoConstantTable.m147954 : AdoConstantTable.m147954 = (new Compound(AdoConstantTable.z1147947, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage4Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 4 output, built the same way from z1147955, the constant Stage4ArgumentCheck accepts, and
// cached in m147962.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.m147962!= null ? AdoConstantTable.m147962 : AdoConstantTable.m147962 = (new Compound(AdoConstantTable.z1147955, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage5Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 5 output from z1147963, matching Stage5ArgumentCheck, cached in m147970.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.m147970!= null ? AdoConstantTable.m147970 : AdoConstantTable.m147970 = (new Compound(AdoConstantTable.z1147963, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage6Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 6 output from z1147971, matching Stage6ArgumentCheck, cached in m147978.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.m147978!= null ? AdoConstantTable.m147978 : AdoConstantTable.m147978 = (new Compound(AdoConstantTable.z1147971, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage7Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 7 output from z1147979, matching Stage7ArgumentCheck. If stage 7 also fails, the last
// branch passes the m147862 value itself (not its head), wrapped in a one-element list, to
// m147872, so an unrecognised operand is forwarded as it came.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.m147986!= null ? AdoConstantTable.m147986 : AdoConstantTable.m147986 = (new Compound(AdoConstantTable.z1147979, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else {match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.m147862).crossCons(Compound.nil), null, globals);}}}}}
 }
/// <summary>
/// Builds the stage's result stream. The immediate part is the keyword test. The wrapped-form test
/// is deferred in a GenericPromise carrying label 7 and state {exp, frame, env, globals}, and call
/// unpacks that array in the same order. savedFrame holds the incoming frame for the deferred
/// branch.
/// </summary>
public Flowable Stage7Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage7KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 7, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage7Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage7UnwrapArguments(exp, cframe, env, globals);
 }
/// <summary>
/// Succeeds, returning the unchanged frame, only when the whole operand equals z1147901. Any other
/// operand yields the empty stream.
/// </summary>
public Flowable Stage7KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.z1147901)) {return KStream.theEmptyStream; }{ return cframe; }
 }
/// <summary>
/// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr, the argument
/// list, goes to the argument check. A null result fails the stage with the empty stream.
/// </summary>
public Flowable Stage7UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage7ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage7ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
// Reads as "not (no arguments, or more than one, or first argument not equal to z1147979)". For
// example, (z1147867 z1147979) passes, while (z1147867), (z1147867 z1147979 x) and (z1147867 y)
// give the empty stream.
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.z1147979))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Stage 6 mirrors stage 7 with label 6. Its keyword is z1147883 and its argument constant is
/// z1147971.
/// </summary>
public Flowable Stage6Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage6KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 6, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage6Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage6UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage6KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.z1147883)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage6UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage6ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage6ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.z1147971))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Stage 5 mirrors stage 7 with label 5. Its keyword is m147874 and its argument constant is
/// z1147963.
/// </summary>
public Flowable Stage5Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage5KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 5, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage5Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage5UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage5KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.m147874)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage5UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage5ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage5ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.z1147963))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Stage 4 mirrors stage 7 with label 4. Its keyword is z1147863, the same keyword as stage 0, but
/// it accepts z1147955 as the argument.
/// </summary>
public Flowable Stage4Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage4KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 4, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage4Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage4UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage4KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.z1147863)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage4UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage4ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage4ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.z1147955))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Stage 3 mirrors stage 7 with label 3. Its keyword is m147946 and its argument constant is
/// z1147947.
/// </summary>
public Flowable Stage3Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage3KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 3, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage3Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage3UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage3KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.m147946)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage3UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage3ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage3ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.z1147947))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Same exactly-one-argument binding as BindSingleOperand, used when closureid is 0.
/// </summary>
public Flowable BindSingleOperandZero (Compound exp, Environment env, Globals globals) {
Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;  if(!(exp == Compound.nil || (exp.cdr != Compound.nil))) {
frame = frame.addBinding(new Binding(SymbolDefinitions.m147862, (Flowable)exp.car));

return frame; }  else {  return KStream.theEmptyStream; }
 }
/// <summary>
/// Entry point for closureid 0, reached only after BindSingleOperandZero succeeded.
/// </summary>
public Flowable ExecuteFormZero (Environment env, Globals globals) {
return ExecuteFormZeroBody(env, globals);
 }
public Flowable ExecuteFormZeroBody (Environment env, Globals globals) {
// Tries stages 0, 1 and 2. They use the same keywords as stages 4, 5 and 6 (z1147863, m147874,
// z1147883), but with different argument constants and outputs. So one keyword can yield different
// results depending on closureid.
Sexp operand = env.lookupVariable(SymbolDefinitions.m147862).getHead();Flowable match = null;Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((bool)((match = Stage0Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 0 output applies z1147867 to the cached list (m147916), the constant Stage0ArgumentCheck
// accepts.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.z1147923!= null ? AdoConstantTable.z1147923 : AdoConstantTable.z1147923 = (new Compound(AdoConstantTable.m147916, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage1Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 1 output from m147924, cached in z1147931.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.z1147931!= null ? AdoConstantTable.z1147931 : AdoConstantTable.z1147931 = (new Compound(AdoConstantTable.m147924, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else { if((bool)((match = Stage2Promise(operand, emptyFrame, env, globals)) != KStream.theEmptyStream)) {
// Stage 2 output from m147932, cached in z1147939. When no stage matches, the operand itself is
// forwarded to m147872 as in ExecuteFormOneBody.
env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.z1147867).apply((AdoConstantTable.z1147939!= null ? AdoConstantTable.z1147939 : AdoConstantTable.z1147939 = (new Compound(AdoConstantTable.m147932, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);}
else {match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;env = env.adjoin((Frame)match.getHead());return env.lookupVariable(SymbolDefinitions.m147872).apply( env.lookupVariable(SymbolDefinitions.m147862).crossCons(Compound.nil), null, globals);}}}
 }
public Flowable Stage2Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage2KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 2, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage2Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage2UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage2KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.z1147883)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage2UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage2ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage2ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
// Passes only for a single argument equal to m147932, the same constant ExecuteFormZeroBody uses
// for the stage 2 output.
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.m147932))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
public Flowable Stage1Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage1KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 1, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage1Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage1UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage1KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.m147874)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage1UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage1ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage1ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.m147924))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// Stage 0 carries label 0 in its promise, and call maps that label back to Stage0Entry.
/// </summary>
public Flowable Stage0Promise (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame savedFrame = cframe; Flowable matches = null; matches = Stage0KeywordTest (exp, cframe, env, globals);{ return matches.interleave(new GenericPromise(this, 0, new object[] { exp, savedFrame, env, globals })); }
 }
public Flowable Stage0Entry (Sexp exp, Frame cframe, Environment env, Globals globals) {
return Stage0UnwrapArguments(exp, cframe, env, globals);
 }
public Flowable Stage0KeywordTest (Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(AdoConstantTable.z1147863)) {return KStream.theEmptyStream; }{ return cframe; }
 }
public Flowable Stage0UnwrapArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null)  { return Stage0ArgumentCheck ( ((Compound)exp).cdr, cframe, env, globals); } else {return KStream.theEmptyStream; }
 }
public Flowable Stage0ArgumentCheck (Compound exp, Frame cframe, Environment env, Globals globals) {
if(!((exp == Compound.nil || (exp.cdr != Compound.nil)) || (!exp.car.equalp(AdoConstantTable.m147916))))
{ return cframe; }  else { return KStream.theEmptyStream; }
 }
/// <summary>
/// globals is accepted but not stored. Only env reaches the base class and cid sets closureid.
/// </summary>
public ClauseDispatchClosure(int cid,Environment env, Globals globals) : base(env) { closureid = cid;
 }
/// <summary>
/// Binds the arguments for the selected clause set, then evaluates in the closure environment
/// extended by that frame. For a closureid other than 0 or 1, no case runs and bindings is never
/// assigned.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals){
Flowable result=null; Flowable bindings = null;switch (closureid){
case 1: bindings = BindSingleOperand(args, env, globals); if((bool)(bindings != KStream.theEmptyStream))
{
result = ExecuteFormOne(env.adjoin((Frame)bindings.getHead()), globals); }break;
case 0: bindings = BindSingleOperandZero(args, env, globals); if((bool)(bindings != KStream.theEmptyStream))
{
result = ExecuteFormZero(env.adjoin((Frame)bindings.getHead()), globals); }break;
}
// Handles an arity failure. If exp is the symbol m147854, the result is the empty stream. Any
// other symbol atom is returned as it is. Anything else throws OutOfTheLanguageException carrying
// exp.
if((bool)(bindings == KStream.theEmptyStream)) { if((bool)(exp == SymbolDefinitions.m147854)){
 result = KStream.theEmptyStream; } else { if((bool)(exp is SymbolAtom)){
 result = exp; }  else { throw new OutOfTheLanguageException(exp); }}
}
return result; }
/// <summary>
/// Copies closureid and rebinds the closure to newenv. Passing null for globals has no effect,
/// since the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment newenv){
return new ClauseDispatchClosure(closureid, newenv, null); }
/// <summary>
/// Resumes a deferred stage when a GenericPromise is forced. label is the stage number given in the
/// matching StagePromise, and state must hold exp, frame, env and globals in that order. A label
/// outside 0 to 7 leaves result null.
/// </summary>
public override Flowable call(int label,object[] state, Sexp arg) {
Flowable result = null;switch (label)
{
case 7: result = Stage7Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 6: result = Stage6Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 5: result = Stage5Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 4: result = Stage4Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 3: result = Stage3Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 2: result = Stage2Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 1: result = Stage1Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
case 0: result = Stage0Entry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
}
return result; }
 /// <summary>
 /// Selects the clause set in apply: 1 for stages 3 to 7 and 0 for stages 0 to 2. The field is
 /// public and writable, so changing it after construction changes dispatch for later calls and for
 /// copies made by getcopy.
 /// </summary>
 public int closureid = 0;}
}
