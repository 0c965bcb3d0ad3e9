/*
 * Implements a serializable closure whose apply dispatches on closureid to one of four bodies.
 * Each body first destructures the argument list into a Frame of symbol bindings and, when the
 * shape matches, evaluates its body in the closure environment extended by that frame. The bodies
 * look up functions by symbol in that environment and apply them to lists assembled with
 * crossCons, so results depend on what those symbols are bound to. Id 2 tries three head patterns
 * in a fixed order, and id 1 unifies a computed value and expands it into a nested term, possibly
 * once per alternative through flatmap callbacks that re-enter through call with a label. When
 * arguments don't fit, apply returns an empty stream, returns a symbol exp unchanged, or throws.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq {
[System.Serializable()]
public class LogicRuleClosure : ClosureAtom{
/// <summary>
/// Closure id 3 uses this. The test passes only for a list of exactly one element, which is bound
/// to z111063. Any other length, including nil, yields KStream.theEmptyStream, and apply treats
/// that as a non-match.
/// </summary>
public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals){
Frame f=PairFrame.nil;
if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {f=f.addBinding(new Binding(Symbols.z111063, (Flowable)exp.car));
return f;}
 return KStream.theEmptyStream;
}
public Flowable EvaluateLeftOperand(Environment env, Globals globals){
// Computes m11084(z111085(), z111059(z111063)). The inner calls run before m11084 sees their
// results.
return env.lookupVariable(Symbols.m11084).apply(env.lookupVariable(Symbols.z111085).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z111059).apply(env.lookupVariable(Symbols.z111063).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);}
/// <summary>
/// Closure id 2 uses this. It has the same one-element rule as BindHeadFrame and also binds
/// z111063.
/// </summary>
public Flowable BindLeadFrame(Compound exp, Environment env, Globals globals){
Frame f=PairFrame.nil;
if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {f=f.addBinding(new Binding(Symbols.z111063, (Flowable)exp.car));
return f;}
 return KStream.theEmptyStream;
}
public Flowable ResolveAlternatives(Environment env, Globals globals){
return TryAlternatives(env,globals);}
public Flowable TryAlternatives(Environment env, Globals globals){
// The head of the value bound to z111063 is the term that the three matchers below test in turn.
Sexp head= env.lookupVariable(Symbols.z111063).getHead();
// The order of the tries matters. MatchRuleHead and MatchSecondRule both accept functor z111071,
// so the one-argument-wrapped form must be tried first or it would never be chosen. Every try
// receives the same empty frame, and bindings a failed matcher adds go only to its own parameter.
Flowable stream=null;Frame frame=PairFrame.nil;if(!((stream=MatchRuleHead(head, frame, env, globals))==KStream.theEmptyStream)) {env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.z110837).apply(env.lookupVariable(Symbols.m11064).crossCons((Flowable)Compound.nil),(Flowable)null,globals);}
 // Second try: z111071 with exactly two arguments. This returns z110837 applied to the cached
 // UnknownControlArrayName compound, not to a bound variable.
 if(!((stream=MatchSecondRule(head, frame, env, globals))==KStream.theEmptyStream)) {env=env.adjoin((Frame)stream.getHead());
Flowable f0=env.lookupVariable(Symbols.z110837);
// The one-element compound is built on first use, stored in a static slot, and reused by later
// calls.
if(FormStateAtoms.CompoundSlot01==null) FormStateAtoms.CompoundSlot01=new Compound((Sexp)FormStateAtoms.UnknownControlArrayName,(Compound)Compound.nil);
return f0.apply(FormStateAtoms.CompoundSlot01,(Flowable)null,globals);}
 // Third try: functor m10770 with one argument bound to m11064. The result is the same call shape
 // as the first branch.
 if(!((stream=MatchFirstRule(head, frame, env, globals))==KStream.theEmptyStream)) {env=env.adjoin((Frame)stream.getHead());
return env.lookupVariable(Symbols.z110837).apply(env.lookupVariable(Symbols.m11064).crossCons((Flowable)Compound.nil),(Flowable)null,globals);}
 // When no pattern matched, the head of PairFrame.nil is adjoined, and the result is the same call
 // as the second branch.
 stream=PairFrame.nil;
env=env.adjoin((Frame)stream.getHead());
Flowable f1=env.lookupVariable(Symbols.z110837);
if(FormStateAtoms.CompoundSlot01==null) FormStateAtoms.CompoundSlot01=new Compound((Sexp)FormStateAtoms.UnknownControlArrayName,(Compound)Compound.nil);
return f1.apply(FormStateAtoms.CompoundSlot01,(Flowable)null,globals);}
public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals){
// When the functor check returns non-null, the check's result is the matched term, and its cdr is
// handed on for destructuring.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.m10770))!=null) {return BindRuleTail(((Compound)exp).cdr,cframe,env,globals);}
 return KStream.theEmptyStream;
}
public Flowable BindRuleTail(Compound exp, Frame cframe, Environment env, Globals globals){
// Requires exactly one remaining element and binds it to m11064.
if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {cframe=cframe.addBinding(new Binding(Symbols.m11064, (Flowable)exp.car));
return cframe;}
 return KStream.theEmptyStream;
}
public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z111071))!=null) {return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);}
 return KStream.theEmptyStream;
}
public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// Requires exactly two elements. The first is bound to m11068 and the second to m10914. Example:
// (a b) gives m11068=a, m10914=b.
if(exp.Length()==2) {cframe=cframe.addBinding(new Binding(Symbols.m11068, (Flowable)exp.car));
exp= exp.cdr;
cframe=cframe.addBinding(new Binding(Symbols.m10914, (Flowable)exp.car));
exp= exp.cdr;
return cframe;}
 return KStream.theEmptyStream;
}
public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
// Uses the same functor as MatchSecondRule but a stricter tail shape, defined by
// BindRuleArguments.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z111071))!=null) {return BindRuleArguments(((Compound)exp).cdr,cframe,env,globals);}
 return KStream.theEmptyStream;
}
public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// The first element is bound to m11068, and an empty list fails at once.
bool check_try=(exp==Compound.nil);
if(!check_try) {
cframe=cframe.addBinding(new Binding(Symbols.m11068, (Flowable)exp.car));
exp= exp.cdr;
}
 else {return KStream.theEmptyStream;}
// After the first element there must be exactly one element left, and it must pass the z111067
// check. Example: (a b) binds m11068=a, then fails here unless b passes that check, so
// TryAlternatives moves on to MatchSecondRule.
check_try=(exp==Compound.nil || exp.cdr!=Compound.nil);
if(!check_try) {
return MatchArgumentRule(exp.car,cframe,env,globals);}
 return KStream.theEmptyStream;
}
public Flowable MatchArgumentRule(Sexp exp, Frame cframe, Environment env, Globals globals){
// Accepts functor z111067 and binds its single argument to m11064 through BindSingleArgument.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.z111067))!=null) {return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);}
 return KStream.theEmptyStream;
}
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {cframe=cframe.addBinding(new Binding(Symbols.m11064, (Flowable)exp.car));
return cframe;}
 return KStream.theEmptyStream;
}
/// <summary>
/// Closure id 1 uses this. A non-empty list binds its first element to m10712, and the rest,
/// possibly nil, is bound as a segment.
/// </summary>
public Flowable BeginConjunction(Compound exp, Environment env, Globals globals){
Frame f=PairFrame.nil;
if(!(exp==Compound.nil)) {f=f.addBinding(new Binding(Symbols.m10712, (Flowable)exp.car));
exp= exp.cdr;
}
 else {return KStream.theEmptyStream;}
return BindSegment(exp,exp,f,env,globals);}
/// <summary>
/// The rest of the list is wrapped in a SegmentAtom under m11052. ApplyRuleExpansion later reads it
/// through m10470.
/// </summary>
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
return cframe=cframe.addBinding(new Binding(Symbols.m11052, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));}
public Flowable EvaluateQuery(Environment env, Globals globals){
return EvaluateQueryBody(env,globals);}
public Flowable EvaluateQueryBody(Environment env, Globals globals){
// Computes m10570(m10712, BinderName) and conses it onto nil. When m10570 yields several
// alternatives, crossCons keeps them as a stream of one-element lists.
Flowable regularity_bottom= env.lookupVariable(Symbols.m10570).apply(env.lookupVariable(Symbols.m10712).crossCons(((Sexp)FormStateAtoms.BinderName).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil);
// Unifies the first alternative. A one-element list binds its element to z111041.
Flowable regularity_condition= UnifyPattern((Compound) regularity_bottom.getHead(),env,globals);
bool regularity_check= (KStream.theEmptyStream!=regularity_condition);
// If the first alternative does not unify, evaluation stops with OutOfTheLanguageException
// carrying LetKeyword.
if(!regularity_check) {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)FormStateAtoms.LetKeyword);}
// Several alternatives are each expanded through call label 0, with env and globals passed as
// state.
regularity_check=(!regularity_bottom.isSingletonStream());
if(regularity_check) {
return regularity_bottom.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this,0,new object[]{env,globals}));
}
// With a single alternative, the frame already computed is adjoined directly and the term is
// expanded once.
return ApplyRuleExpansion(env.adjoin((Frame)regularity_condition.getHead()),globals);}
/// <summary>
/// Builds m10924(binderList, m10458(dataSourceTerm, bindingsTerm, beginTerm)). The three inner
/// terms share the shape z110617(m10618(z110619(z111041), z110619(name)), z110865(...)).
/// </summary>
public Flowable ApplyRuleExpansion(Environment env, Globals globals){
Flowable result=null;
Flowable staticarg1= env.lookupVariable(Symbols.m10924);
Flowable staticarg2= env.lookupVariable(Symbols.m10458);
Flowable staticarg3= env.lookupVariable(Symbols.z110467);
Flowable staticarg4= env.lookupVariable(Symbols.m10468);
Flowable staticarg5= env.lookupVariable(Symbols.z111041);
Flowable staticarg6= env.lookupVariable(Symbols.z110925);
Flowable staticarg7= env.lookupVariable(Symbols.m10926);
Flowable staticarg8= env.lookupVariable(Symbols.z110837);
if(FormStateAtoms.CompoundSlot07==null) FormStateAtoms.CompoundSlot07=new Compound((Sexp)FormStateAtoms.DataBinderName,(Compound)Compound.nil);
// binderTerm = m10468(z111041, z110925(m10926(z110837(DataBinderName), z110865()))).
Flowable binderTerm= staticarg4.apply(staticarg5.crossCons(staticarg6.apply(staticarg7.apply(staticarg8.apply(FormStateAtoms.CompoundSlot07,(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z110865).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
Flowable staticarg9= env.lookupVariable(Symbols.z110837);
// binderList = m10458(z110467(binderTerm, z110837(DataBinderName))). It reuses slot 07 built
// above.
Flowable binderList= staticarg2.apply(staticarg3.apply(binderTerm.crossCons(staticarg9.apply(FormStateAtoms.CompoundSlot07,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
Flowable staticarg10= env.lookupVariable(Symbols.m10458);
Flowable staticarg11= env.lookupVariable(Symbols.z110617);
Flowable staticarg12= env.lookupVariable(Symbols.m10618);
Flowable staticarg13= env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.z111041).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
Flowable staticarg14= env.lookupVariable(Symbols.z110619);
if(FormStateAtoms.CompoundSlot06==null) FormStateAtoms.CompoundSlot06=new Compound((Sexp)FormStateAtoms.SetDataSourceMethodName,(Compound)Compound.nil);
// Pairs z110619 of the bound z111041 value with z110619 of SetDataSourceMethodName through m10618.
Flowable dataSourceCall= staticarg12.apply(staticarg13.crossCons(staticarg14.apply(FormStateAtoms.CompoundSlot06,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
Flowable staticarg15= env.lookupVariable(Symbols.z110865);
Flowable staticarg16= env.lookupVariable(Symbols.m10958);
Flowable staticarg17= env.lookupVariable(Symbols.z110837);
if(FormStateAtoms.CompoundSlot05==null) FormStateAtoms.CompoundSlot05=new Compound((Sexp)FormStateAtoms.IDataSourceName,(Compound)Compound.nil);
// The second part is z110865(m10958(z110837(IDataSourceName), z110619(m10712))), so the first
// conjunction argument appears here.
Flowable dataSourceTerm= staticarg11.apply(dataSourceCall.crossCons(staticarg15.apply(staticarg16.apply(staticarg17.apply(FormStateAtoms.CompoundSlot05,(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
Flowable staticarg18= env.lookupVariable(Symbols.z110617);
Flowable staticarg19= env.lookupVariable(Symbols.m10618);
Flowable staticarg20= env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.z111041).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
Flowable staticarg21= env.lookupVariable(Symbols.z110619);
if(FormStateAtoms.CompoundSlot04==null) FormStateAtoms.CompoundSlot04=new Compound((Sexp)FormStateAtoms.SetBindingsMethodName,(Compound)Compound.nil);
Flowable bindingsCall= staticarg19.apply(staticarg20.crossCons(staticarg21.apply(FormStateAtoms.CompoundSlot04,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
Flowable staticarg22= env.lookupVariable(Symbols.z110865);
Flowable staticarg23= env.lookupVariable(Symbols.m10926);
Flowable staticarg24= env.lookupVariable(Symbols.z110837);
if(FormStateAtoms.CompoundSlot03==null) FormStateAtoms.CompoundSlot03=new Compound((Sexp)FormStateAtoms.DataBindingArrayName,(Compound)Compound.nil);
// The trailing segment bound to m11052 is passed through m10470, then crossAppend with nil, then
// z110931, before being paired with DataBindingArrayName.
Flowable bindingsTerm= staticarg18.apply(bindingsCall.crossCons(staticarg22.apply(staticarg23.apply(staticarg24.apply(FormStateAtoms.CompoundSlot03,(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z110931).apply(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m11052).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossAppend((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
Flowable staticarg25= env.lookupVariable(Symbols.z110617);
Flowable staticarg26= env.lookupVariable(Symbols.m10618);
Flowable staticarg27= env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.z111041).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
Flowable staticarg28= env.lookupVariable(Symbols.z110619);
if(FormStateAtoms.CompoundSlot02==null) FormStateAtoms.CompoundSlot02=new Compound((Sexp)FormStateAtoms.BeginKeyword,(Compound)Compound.nil);
// The final term uses BeginKeyword with an empty z110865() call. It is consed after dataSourceTerm
// and bindingsTerm, so that order is kept in the result.
result=staticarg1.apply(binderList.crossCons(staticarg10.apply(dataSourceTerm.crossCons(bindingsTerm.crossCons(staticarg25.apply(staticarg26.apply(staticarg27.crossCons(staticarg28.apply(FormStateAtoms.CompoundSlot02,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z110865).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
return result;}
/// <summary>
/// Requires a one-element list and binds that element to z111041. It serves both the direct path
/// and call label 0.
/// </summary>
public Flowable UnifyPattern(Compound exp, Environment env, Globals globals){
Frame f=PairFrame.nil;
if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {f=f.addBinding(new Binding(Symbols.z111041, (Flowable)exp.car));
return f;}
 return KStream.theEmptyStream;
}
/// <summary>
/// Closure id 0 uses this. It requires exactly three elements, bound in order to m10712, z110471
/// and z111033.
/// </summary>
public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals){
Frame f=PairFrame.nil;
if(exp.Length()==3) {f=f.addBinding(new Binding(Symbols.m10712, (Flowable)exp.car));
exp= exp.cdr;
f=f.addBinding(new Binding(Symbols.z110471, (Flowable)exp.car));
exp= exp.cdr;
f=f.addBinding(new Binding(Symbols.z111033, (Flowable)exp.car));
exp= exp.cdr;
return f;}
 return KStream.theEmptyStream;
}
public Flowable BuildAssertion(Environment env, Globals globals){
Flowable staticarg1= env.lookupVariable(Symbols.m10926);
Flowable staticarg2= env.lookupVariable(Symbols.z110837);
if(FormStateAtoms.CompoundSlot08==null) FormStateAtoms.CompoundSlot08=new Compound((Sexp)FormStateAtoms.DataBindingName,(Compound)Compound.nil);
// Builds m10926(z110837(DataBindingName), z110865(z110619(m10712), TextName, z111033,
// m11014(z110471))). Here z111033 is placed as is, and the other two are transformed.
return staticarg1.apply(staticarg2.apply(FormStateAtoms.CompoundSlot08,(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.z110865).apply(env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)FormStateAtoms.TextName).crossCons(env.lookupVariable(Symbols.z111033).crossCons(env.lookupVariable(Symbols.m11014).apply(env.lookupVariable(Symbols.z110471).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);}
/// <summary>
/// This is the re-entry point for the flatmap callbacks created in this class. The label picks the
/// body, and state holds what was captured when the callback was made.
/// </summary>
public override Flowable call(int label,object[] state, Sexp arg)
{Flowable stream=null;
switch(label) {
// Label 1 reads only globals from state[0]. It adjoins the element's frame to the closure's own
// env through the static addjoinresult slot, then evaluates the query.
case 1: InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead()); stream=EvaluateQuery(InternalFunction.addjoinresult, (Globals)state[0]); break;
// Label 0 reads env from state[0] and globals from state[1]. It unifies the alternative without
// the emptiness check that EvaluateQueryBody applies to the first one.
case 0: stream=ApplyRuleExpansion(((Environment)state[0]).adjoin((Frame)UnifyPattern((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()), (Globals)state[1]); break;
}
return stream;
}
/// <summary>
/// Selects which of the four bodies apply runs. An id outside 0 to 3 matches no case, leaves both
/// streams null, and apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored. The environment goes to the base closure.
/// </summary>
public LogicRuleClosure(int cid,Environment env,Globals globals): base(env) { closureid=cid;}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable fstream=null,stream=null;
switch(closureid) {
case 3: stream=BindHeadFrame(args, env, globals);
if(!(stream==KStream.theEmptyStream)) {
fstream=EvaluateLeftOperand(env.adjoin((Frame)stream.getHead()), globals);
}
break;
case 2: stream=BindLeadFrame(args, env, globals);
if(!(stream==KStream.theEmptyStream)) {
fstream=ResolveAlternatives(env.adjoin((Frame)stream.getHead()), globals);
}
break;
case 1: stream=BeginConjunction(args, env, globals);
// When exp is z110457, the bound frame stream is expanded lazily through call label 1 instead of
// evaluating the query immediately.
if(!(stream==KStream.theEmptyStream)) { if(exp!=Symbols.z110457) {
fstream=EvaluateQuery(env.adjoin((Frame)stream.getHead()), globals);
 } else {
Flowable cstream=stream;
LogicRuleClosure iclosure=this;
fstream=cstream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) iclosure,1,new object[]{globals}));
}
}
break;
case 0: stream=BindThreeArguments(args, env, globals);
if(!(stream==KStream.theEmptyStream)) {
fstream=BuildAssertion(env.adjoin((Frame)stream.getHead()), globals);
}
break;
}
// A shape mismatch maps to three outcomes: an empty stream when exp is z110457, exp itself when it
// is a symbol, and an exception otherwise.
if(stream==KStream.theEmptyStream){
if(exp==Symbols.z110457) fstream= KStream.theEmptyStream;
else if(exp is SymbolAtom) fstream= exp;
else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return fstream;
}
public override ClosureAtom getcopy(Environment env)
{
// The copy keeps closureid and takes the new environment. Globals are passed as null because the
// constructor ignores them.
return new LogicRuleClosure(closureid, env, null);
}
}
}
