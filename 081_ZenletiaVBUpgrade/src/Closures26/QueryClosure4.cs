/*
 * Implements four runtime closures selected by closureid; each one binds its arguments into a
 * frame, adjoins that frame to the captured environment and applies functions looked up there. Id
 * 0 matches an old name, a new name and a VbSubDecl form whose name equals the old one, then
 * rebuilds the declaration under the new name. Id 1 tests a property name against a looked-up
 * list, id 2 inspects a CallAmp form, and id 3 accepts only an empty argument list. Matchers
 * return either a frame or KStream.theEmptyStream on failure. Multi-step matches continue through
 * flatmap callbacks that reach call by integer label, with their arguments packed into an object
 * array.
 */
using System;
using System.Runtime;
namespace Zenletia.VBUpgrade.Closures26 {
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

[global::System.Serializable]public class QueryClosure4 : ClosureAtom {
/// <summary>
/// Body of closure 3, reached only when no arguments were passed.
/// </summary>
public Flowable ResolveFalse(Environment env, Globals globals) {
return Globals.FALSE;
}
/// <summary>
/// Succeeds only for exactly one argument, binding it to ExpSymbol. For (x) the frame holds
/// ExpSymbol=x; for () or (x y) the empty stream is returned.
/// </summary>
public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (  ((object)(exp) != (object)((Compound)Compound.nil)) && ((object)(((Sexp)exp.cdr)) == (object)((Compound)Compound.nil)) ) {
frame = (Frame)(frame.addBinding(new Binding(WellKnownSymbols.ExpSymbol,((Flowable)exp.car))));
return frame;
}
else {
return KStream.theEmptyStream;
}}
public Flowable RunPattern(Environment env, Globals globals) {
return RunPatternCore(env,globals);
}
/// <summary>
/// Takes the first value bound to ExpSymbol and matches it against the CallAmp pattern. On success
/// it applies the IsActiveXControlArray function to a one-element list holding the bound name; on
/// failure it yields Globals.FALSE rather than the empty stream, so apply never falls back for
/// closure 2 once the argument count is right.
/// </summary>
public Flowable RunPatternCore(Environment env, Globals globals) {
Sexp head = env.lookupVariable(WellKnownSymbols.ExpSymbol).getHead();
Flowable matched = default(Flowable);
Frame frame = PairFrame.nil;
if (((object)(matched = MatchHead(head,frame,env,globals))) != ((object)KStream.theEmptyStream)) {
// Only the first matching frame is used; any further frames in the stream are ignored.
env = env.adjoin(((Frame)matched.getHead()));
return (Flowable)(env.lookupVariable(WellKnownSymbols.IsActiveXControlArraySymbol).apply(  env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(((Flowable)Compound.nil))  ,null,globals));
}
else {
return Globals.FALSE;
}}
/// <summary>
/// The expression must have CallAmpSymbol as its functor; the list after the head goes to
/// MatchList.
/// </summary>
public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.CallAmpSymbol))) != null) {
return (Flowable)MatchList(((Compound)exp).cdr,cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Matches the first item as an IdAmp form and defers the rest of the list to call with label 1,
/// once per frame that first match produced. The rest, env and globals travel in state in that
/// order, because call reads them back by index.
/// </summary>
public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals) {
if ( ((object)(exp) != (object)((Compound)Compound.nil)) ) {
Flowable items = MatchHeadItem(exp.car,cframe,env,globals);
QueryClosure4 self = this;
int label = 1;
object[] state = new object[3];
state[0] = (exp.cdr);
state[1] = env;
state[2] = globals;
return (Flowable)(items.flatmap(((InternalFunction)(new GenericInternalFunction(self,label,state)))));
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// The rest must be exactly one element, which must be a ParamList form.
/// </summary>
public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals) {
if (  ((object)(exp) != (object)((Compound)Compound.nil)) && ((object)(((Sexp)exp.cdr)) == (object)((Compound)Compound.nil)) ) {
return MatchTail(exp.car,cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Accepts only a ParamListSymbol-headed form and binds everything after the head.
/// </summary>
public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.ParamListSymbol))) != null) {
return (Flowable)MatchRemainder(((Compound)exp).cdr,cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}}
public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
return (Flowable)BindSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds SSymbol to a segment of the whole remaining list and never fails, so an empty parameter
/// list still matches.
/// </summary>
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return (Flowable)(cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.SSymbol,((Flowable)(new SegmentAtom(exp,((Compound)Compound.nil))))))));
}
/// <summary>
/// The first CallAmp item must be an IdAmp form holding exactly one element, which becomes
/// NameSymbol.
/// </summary>
public Flowable MatchHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.IdAmpSymbol))) != null) {
return (Flowable)BindItem(((Compound)exp).cdr,cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}}
public Flowable BindItem(Compound exp, Frame cframe, Environment env, Globals globals) {
if (  ((object)(exp) != (object)((Compound)Compound.nil)) && ((object)(((Sexp)exp.cdr)) == (object)((Compound)Compound.nil)) ) {
cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol,((Flowable)exp.car))));
return cframe;
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Closure 1 binding: exactly one argument is bound to PropertyNameSymbol, anything else fails.
/// </summary>
public Flowable BindFirstElement(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (  ((object)(exp) != (object)((Compound)Compound.nil)) && ((object)(((Sexp)exp.cdr)) == (object)((Compound)Compound.nil)) ) {
frame = (Frame)(frame.addBinding(new Binding(WellKnownSymbols.PropertyNameSymbol,((Flowable)exp.car))));
return frame;
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Applies the SegmentIncludes function to (property-name ActiveXListPropertiesNoMapInDesign), so
/// the result is whatever that function returns for the pair.
/// </summary>
public Flowable BuildResult(Environment env, Globals globals) {
return (Flowable)(env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(  env.lookupVariable(WellKnownSymbols.PropertyNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ActiveXListPropertiesNoMapInDesignSymbol).crossCons(((Flowable)Compound.nil)))  ,null,globals));
}
/// <summary>
/// Needs exactly three arguments: old name, new name and an expression. For (a b c) it binds
/// OldName=a and NewName=b, then matches c; (a b) fails at the third check and (a b c d) fails
/// because c is not last.
/// </summary>
public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
bool failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
frame = (Frame)(frame.addBinding(new Binding(WellKnownSymbols.OldNameSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
frame = (Frame)(frame.addBinding(new Binding(WellKnownSymbols.NewNameSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
failed = (  ((object)(exp) == (object)((Compound)Compound.nil))  || ((object)(((Sexp)exp.cdr)) != (object)((Compound)Compound.nil)) );
if ((failed == false)) {
// The third argument is matched through MatchSchArgs with a RuleMatcher, and the resulting frames
// are fed through a SchMatcherInternalFunction keyed on SchSymbol. The RuleMatcher sees the frame
// that already holds OldName, which it needs for its name comparison.
return (Flowable)(new MatchSchArgs().apply(  new SchMatcherFuncList(new QueryClosure4.RuleMatcher(env),null)  ,exp.car,frame,env,globals).flatmap(((InternalFunction)(new SchMatcherInternalFunction(WellKnownSymbols.SchSymbol,new SchMatcherFuncList(new QueryClosure4.RuleMatcher(env),null),exp.car,env)))));
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Rebuilds the declaration as (VbSubDecl Modifiers Type NewName ArgsWord Implements Body...). Body
/// is spliced in with crossAppend rather than added as one element, and the result is passed
/// together with the Sch binding to the Caret function.
/// </summary>
public Flowable BuildOutput(Environment env, Globals globals) {
return (Flowable)(  env.lookupVariable(WellKnownSymbols.CaretSymbol).apply(  env.lookupVariable(WellKnownSymbols.SchSymbol).crossCons(env.lookupVariable(WellKnownSymbols.VbSubDeclSymbol).apply(  env.lookupVariable(WellKnownSymbols.ModifiersSymbol).crossCons(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.NewNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ArgsWordSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ImplementsSymbol).crossCons(env.lookupVariable(WellKnownSymbols.BodySymbol).crossAppend(((Flowable)Compound.nil)))))))  
,null,globals).crossCons(((Flowable)Compound.nil)))  
,null,globals));
}
/// <summary>
/// Flatmap callback: label 1 continues a CallAmp match with the frame produced for the first item,
/// and label 0 builds an output for each frame when apply ran under CallXOperator.
/// </summary>
public override Flowable call (int label, object[] state , Sexp arg ) {
Flowable result = null;
switch (label) {
case 1 : result = (Flowable)(MatchFirstItem((Compound)(((object[])state)[0]),(Frame)(arg),((Environment)(((object[])state)[1])),((Globals)(((object[])state)[2]))));
break;
// Here env is the closure's captured environment, and the frame comes from the head of arg.
case 0: InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
result = ((Flowable)(BuildOutput(InternalFunction.addjoinresult,((Globals)(((object[])state)[0])))));
break;
}
return result;
}
public int closureid = 0;
public QueryClosure4 (int cid,Environment env,Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Dispatches on closureid. After the switch, an empty-stream lf (a failed argument match) is
/// resolved by exp: CallXOperator yields the empty stream, any other symbol is returned unchanged,
/// and a non-symbol throws OutOfTheLanguageException.
/// </summary>
public override Flowable apply (Compound args , Flowable exp, Globals globals) {
Flowable result = null;
Flowable lf = null;
bool whilecondition;
switch (closureid) {
// Closure 3 matches only an empty argument list; an empty PairFrame is used as the frame to
// adjoin.
case 3: whilecondition = ((object)(args) != (object)((Compound)Compound.nil));
if ((whilecondition == false)) {
lf = PairFrame.nil;
result = (Flowable)(ResolveFalse(env.adjoin(((Frame)lf.getHead())),globals));
}
else {
lf = KStream.theEmptyStream;
}
break;
case 2: lf = BindSingleArgument(args,env,globals);
whilecondition = ((object)(lf) == (object)KStream.theEmptyStream);
if ((whilecondition == false)) {
result = (Flowable)(RunPattern(env.adjoin(((Frame)lf.getHead())),globals));
}
else {
}
break;
case 1: lf = BindFirstElement(args,env,globals);
whilecondition = ((object)(lf) == (object)KStream.theEmptyStream);
if ((whilecondition == false)) {
result = (Flowable)(BuildResult(env.adjoin(((Frame)lf.getHead())),globals));
}
else {
}
break;
// Closure 0. Under CallXOperator, every frame from MatchArguments is turned into an output through
// the label 0 callback. Otherwise only the first frame's output is returned.
case 0: lf = MatchArguments(args,env,globals);
whilecondition = ((object)(lf) == (object)KStream.theEmptyStream);
if ((whilecondition == false)) {
whilecondition = ((object)(exp) == (object)WellKnownSymbols.CallXOperatorSymbol);
if ((whilecondition == false)) {
result = (Flowable)(BuildOutput(env.adjoin(((Frame)lf.getHead())),globals));
}
else {
Flowable source = lf;
QueryClosure4 self = this;
int label = 0;
object[] state = new object[1];
state[0] = globals;
result = (Flowable)(source.flatmap(((InternalFunction)(new GenericInternalFunction(self,label,state)))));
}}
else {
}
break;
}
// Runs for every closureid, but it changes the result only when argument matching failed.
whilecondition = ((object)(lf) != (object)KStream.theEmptyStream);
if ((whilecondition == false)) {
whilecondition = ((object)(exp) != (object)WellKnownSymbols.CallXOperatorSymbol);
if ((whilecondition == false)) {
result = (Flowable)(KStream.theEmptyStream);
}
else {
whilecondition = !(exp is SymbolAtom);
if ((whilecondition == false)) {
result = (Flowable)(exp);
}
else {
// A failed match with a non-symbol exp has no fallback value.
throw new OutOfTheLanguageException(exp);
}}
}
else {
}
return result;
}
/// <summary>
/// Copies keep closureid and bind to the given environment; the constructor does not use globals,
/// so passing null is harmless.
/// </summary>
public override ClosureAtom getcopy(Environment env) { 
return (ClosureAtom)(new QueryClosure4(closureid,env,null));
}
#region Internal classes and helpers
/// <summary>
/// Matches a VbSubDecl form for the Sch matcher and binds its parts into the frame that
/// MatchArguments started.
/// </summary>
[global::System.Serializable]public class RuleMatcher : SchMatcherFunc {
private Environment env = null;
public RuleMatcher(Environment e) {
env = e;
}
public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.VbSubDeclSymbol))) != null) {
return (Flowable)MatchPatternItems(((Compound)exp).cdr,cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}}
/// <summary>
/// Expects items in the order modifiers, type, name, args, implements, then zero or more body
/// items. The name item is not bound; it must be equalp to the OldName already in the frame. For (m
/// t a w i x y) with OldName=a, the frame gains Modifiers=m, Type=t, ArgsWord=w, Implements=i and
/// Body=segment(x y).
/// </summary>
public Flowable MatchPatternItems(Compound exp, Frame cframe, Environment env, Globals globals) {
bool failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.ModifiersSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
// getBinding on OldName assumes MatchArguments bound it before this matcher runs.
failed = (  ((object)(exp) == (object)((Compound)Compound.nil))  || !cframe.getBinding(WellKnownSymbols.OldNameSymbol).firstValue().equalp(((Sexp)exp.car)) );
if ((failed == false)) {
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.ArgsWordSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
failed = ((object)(exp) == (object)((Compound)Compound.nil));
if ((failed == false)) {
cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.ImplementsSymbol,((Flowable)exp.car))));
exp = ((Compound)exp.cdr);
}
else {
return KStream.theEmptyStream;
}
return (Flowable)BindRemainder(exp,exp,cframe,env,globals);
}
/// <summary>
/// Whatever follows the Implements item, possibly nothing, becomes the Body segment, so this final
/// step cannot fail.
/// </summary>
public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return (Flowable)(cframe = (Frame)(cframe.addBinding(new Binding(WellKnownSymbols.BodySymbol,((Flowable)(new SegmentAtom(exp,((Compound)Compound.nil))))))));
}
/// <summary>
/// Entry point that the Sch matcher machinery calls through SchMatcherFunc.
/// </summary>
public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals) {
return (Flowable) MatchExpression(exp,cframe,env, globals);
}
}
#endregion
}}
