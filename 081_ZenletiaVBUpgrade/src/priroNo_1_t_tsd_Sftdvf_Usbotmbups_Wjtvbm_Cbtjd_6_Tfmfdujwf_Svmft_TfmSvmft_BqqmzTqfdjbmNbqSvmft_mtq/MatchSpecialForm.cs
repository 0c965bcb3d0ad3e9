/*
 * Rewrites a special form: its single argument is matched against a list pattern, and when a match
 * exists the list is rebuilt with the matched part replaced. closureid picks the rule: 0 runs
 * ClauseMatcherFunc and then DefineAndExpand, and 1 runs PatternMatcherFunc and then
 * ExpandMatchedForm. Each matcher scans every split point of the list and binds the prefix, the
 * matched elements and the rest in a frame, yielding frames lazily as a stream. apply either
 * expands the first frame at once or flatmaps every frame back through call, whose labels mirror
 * closureid.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq
{
/// <summary>
/// Serializable closure whose inherited env is the environment that each expansion adjoins its
/// match frame to.
/// </summary>
[System.SerializableAttribute]
public class MatchSpecialForm : ClosureAtom
{
/// <summary>
/// Only 0 and 1 are handled in apply and call; any other value leaves matches null, so apply
/// returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; getcopy passes null here.
/// </summary>
public MatchSpecialForm(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;
}
/// <summary>
/// Matches the sole argument with MatchSchArgs and a PatternMatcherFunc, then flatmaps each frame
/// through a SchMatcherInternalFunction built from the same matcher list and element.
/// </summary>
public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
{
// Matching starts from the empty frame, so every binding in a result comes from this match.
Frame frame = PairFrame.nil;
// The double negation means exp is not nil and its cdr is nil: (x) passes, while () and (x y) give
// the empty stream.
if (! (object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil)))
{ return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatcherFunc(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new PatternMatcherFunc(env), null), exp.car, env));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Rebuilds the argument from one match frame in env: prefix segment m193780 spliced in, then
/// m193794 applied to z1193783 and m193784, then ResolveHeadForm, then the rest segment z1193785
/// spliced on. z1193779 is applied to that list, z1193711 to (m193712 that-result), and m193772 to
/// a one-element list of the whole. For example, prefix (a) and rest (c) give (a &lt;new&gt;
/// &lt;head&gt; c) inside the wrapping.
/// </summary>
public Flowable ExpandMatchedForm(Environment env, Globals globals)
{ return env.lookupVariable(SchemeSymbols.m193772).apply(env.lookupVariable(SchemeSymbols.z1193711).apply(env.lookupVariable(SchemeSymbols.m193712).crossCons(env.lookupVariable(SchemeSymbols.z1193779).apply(env.lookupVariable(SchemeSymbols.m193780).crossAppend(env.lookupVariable(SchemeSymbols.m193794).apply(env.lookupVariable(SchemeSymbols.z1193783).crossCons(env.lookupVariable(SchemeSymbols.m193784).crossCons(Compound.nil)), null, globals).crossCons((ResolveHeadForm(env, globals).crossCons(env.lookupVariable(SchemeSymbols.z1193785).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Returns the z1193981 binding unchanged when its head passes the m193982 type test. Otherwise it
/// builds an m193828 form around it whose first argument comes from z1193715, m193942 and z1193717
/// applied to the cached NewIndexCompound.
/// </summary>
public Flowable ResolveHeadForm(Environment env, Globals globals)
{
// Only the first value of the binding is type-checked.
Sexp first_ = env.lookupVariable(SchemeSymbols.z1193981).getHead();
Flowable hasnode_ = null;
// On success RequireType hands back PairFrame.nil, and its head is adjoined to env before the
// lookup.
if (! object.ReferenceEquals(hasnode_ = RequireType(first_, PairFrame.nil, env, globals), KStream.theEmptyStream))
{ env = env.adjoin((Frame) hasnode_.getHead());
return env.lookupVariable(SchemeSymbols.z1193981);
};
// The failing branch adjoins the head of PairFrame.nil the same way before any lookup.
hasnode_ = PairFrame.nil;
env = env.adjoin((Frame) hasnode_.getHead());
Flowable handler = env.lookupVariable(SchemeSymbols.m193828);
Flowable SingleWhenHandler = env.lookupVariable(SchemeSymbols.z1193715);
Flowable WhenHandler = env.lookupVariable(SchemeSymbols.m193942);
Flowable retHandler = env.lookupVariable(SchemeSymbols.z1193717);
// NewIndexCompound is a static cache shared by all instances: the one-element list holding
// NewIndexAtom is built on first use and reused after.
if (ListBoxSymbols.NewIndexCompound == null)
{ ListBoxSymbols.NewIndexCompound = new Compound(ListBoxSymbols.NewIndexAtom, Compound.nil);
};
// handler receives two arguments: SingleWhenHandler applied to (WhenHandler retHandler-result),
// and the z1193981 value.
return handler.apply(SingleWhenHandler.apply(WhenHandler.crossCons(retHandler.apply(ListBoxSymbols.NewIndexCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SchemeSymbols.z1193981).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Acts as a guard step: it gives the empty stream when expr fails AMHelper.isType against m193982,
/// and otherwise returns cframe unchanged as the single success.
/// </summary>
public Flowable RequireType(Sexp expr, Frame cframe, Environment env, Globals globals)
{
if (! AMHelper.isType(SchemeSymbols.m193982, expr, env, globals))
{ return KStream.theEmptyStream;
};
return cframe;
}
/// <summary>
/// Same shape as MatchArguments, but with ClauseMatcherFunc; its frames feed closureid 0 and
/// DefineAndExpand.
/// </summary>
public Flowable MatchArgumentsDefine(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if (! (object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil)))
{ return new MatchSchArgs().apply(new SchMatcherFuncList(new ClauseMatcherFunc(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SchemeSymbols.m193712, new SchMatcherFuncList(new ClauseMatcherFunc(env), null), exp.car, env));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Chooses a list method, defines it as z1193919, then builds the same outer wrapping as
/// ExpandMatchedForm with the matched middle replaced by one m193924 form.
/// </summary>
public Flowable DefineAndExpand(Environment env, Globals globals)
{
Flowable listMethod;
// m193922 is applied to the list of the z1193923 value; any head other than Globals.FALSE selects
// AddAtom, and FALSE selects InsertAtom.
if (! object.ReferenceEquals(env.lookupVariable(SchemeSymbols.m193922).apply(env.lookupVariable(SchemeSymbols.z1193923).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE))
{ listMethod = ListBoxSymbols.AddAtom;
}
else
{ listMethod = ListBoxSymbols.InsertAtom;
};
((Sexp) env.defineVariable(SchemeSymbols.z1193919, listMethod)).forceAllSolutions();
// Static cache of the one-element list holding ItemsAtom, built once and shared.
if (ListBoxSymbols.ItemsCompound == null)
{ ListBoxSymbols.ItemsCompound = new Compound(ListBoxSymbols.ItemsAtom, Compound.nil);
};
// itemsExpr is z1193715 applied to (z1193715(z1193925 z1193717(Items)) z1193717(z1193919)). It
// looks up z1193919, so it relies on the definition above having been forced with
// forceAllSolutions first.
Flowable itemsExpr = env.lookupVariable(SchemeSymbols.z1193715).apply(env.lookupVariable(SchemeSymbols.z1193715).apply(env.lookupVariable(SchemeSymbols.z1193925).crossCons(env.lookupVariable(SchemeSymbols.z1193717).apply(ListBoxSymbols.ItemsCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SchemeSymbols.z1193717).apply(env.lookupVariable(SchemeSymbols.z1193919).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
// Static cache of the one-element list holding ListBoxItemTypeName.
if (ListBoxSymbols.ListBoxItemCompound == null)
{ ListBoxSymbols.ListBoxItemCompound = new Compound(ListBoxSymbols.ListBoxItemTypeName, Compound.nil);
};
// The m193924 list is itemsExpr, then the spliced z1193923 segment, then an m193928 form of
// z1193929(ListBoxItemCompound) and m193932 applied to z1193933 and m193934. Prefix m193780 and
// rest z1193785 are spliced around it unchanged, so only the matched span of the argument changes.
return env.lookupVariable(SchemeSymbols.m193772).apply(env.lookupVariable(SchemeSymbols.z1193711).apply(env.lookupVariable(SchemeSymbols.m193712).crossCons(env.lookupVariable(SchemeSymbols.z1193779).apply(env.lookupVariable(SchemeSymbols.m193780).crossAppend(env.lookupVariable(SchemeSymbols.m193924).apply(itemsExpr.crossCons(env.lookupVariable(SchemeSymbols.z1193923).crossAppend(env.lookupVariable(SchemeSymbols.m193928).apply(env.lookupVariable(SchemeSymbols.z1193929).apply(ListBoxSymbols.ListBoxItemCompound, null, globals).crossCons(env.lookupVariable(SchemeSymbols.m193932).apply(env.lookupVariable(SchemeSymbols.z1193933).crossCons(env.lookupVariable(SchemeSymbols.m193934).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SchemeSymbols.z1193785).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Continuation for flatmap in apply: arg is one match frame, which is adjoined to the closure env
/// and expanded. The adjoined env is also stored in the static InternalFunction.addjoinresult. Any
/// other label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch (label)
{case 0:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = DefineAndExpand(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = ExpandMatchedForm(InternalFunction.addjoinresult, (Globals) state[0]);
break;
}
return result;
}
/// <summary>
/// When exp is z1193701, every match frame is expanded lazily through flatmap. For any other exp,
/// only the head of the match stream is expanded, and that happens eagerly.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable matches = null;
object[] state;
switch (closureid)
{case 0:
matches = MatchArgumentsDefine(args, env, globals);
// A stream that is not the empty stream holds at least one frame, so getHead below is defined.
if (! object.ReferenceEquals(matches, KStream.theEmptyStream))
{ if (! object.ReferenceEquals(exp, SchemeSymbols.z1193701))
{ result = DefineAndExpand(env.adjoin((Frame) matches.getHead()), globals);
}
else
{ state = new object[1];
// globals is the only state the continuation needs; call reads it back from state[0].
state[0] = globals;
result = matches.flatmap(new GenericInternalFunction(this, 0, state));
};
};
break;
case 1:
matches = MatchArguments(args, env, globals);
if (! object.ReferenceEquals(matches, KStream.theEmptyStream))
{ if (! object.ReferenceEquals(exp, SchemeSymbols.z1193701))
{ result = ExpandMatchedForm(env.adjoin((Frame) matches.getHead()), globals);
}
else
{ state = new object[1];
state[0] = globals;
result = matches.flatmap(new GenericInternalFunction(this, 1, state));
};
};
break;
}
// With no match, z1193701 gives the empty stream, a SymbolAtom exp is returned unchanged, and any
// other exp raises OutOfTheLanguageException.
if (object.ReferenceEquals(matches, KStream.theEmptyStream))
{ if (object.ReferenceEquals(exp, SchemeSymbols.z1193701))
{ result = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ result = exp;
}
else
{ throw new OutOfTheLanguageException(exp);
};
};
return result;
}
/// <summary>
/// Keeps the rule choice in a new closure over env; globals is passed as null.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new MatchSpecialForm(closureid, env, null);
}
/// <summary>
/// Matcher for rule 1. Inside a z1193779 body it finds a two-argument m193794 form followed
/// directly by a two-argument m193828 form whose first argument is a two-argument z1193851 form.
/// For example, (a (m193794 x y) (m193828 (z1193851 p q) r) c) binds m193780=(a), z1193783=x,
/// m193784=y, m193942=p, z1193981=r and z1193785=(c).
/// </summary>
[System.SerializableAttribute]
public class PatternMatcherFunc : SchMatcherFunc
{
/// <summary>
/// Set at construction; the matching methods take env as a parameter, which shadows this field.
/// </summary>
private Environment env = null;
public PatternMatcherFunc(Environment e)
{
env = e;
}
/// <summary>
/// Entry step: only an expression that passes the functor check for z1193779 goes on, with its
/// argument list; anything else yields no frames.
/// </summary>
public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193779)) != null)
{ return MatchCdrSegments(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable MatchCdrSegments(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchSegmentFrom(exp, exp, cframe, env, globals);
}
/// <summary>
/// Tries each split of the list, binding the prefix from iseg up to exp as m193780 and trying
/// MatchTail on the remainder. The first split that matches is returned at once, interleaved with a
/// label 3 promise that resumes the scan one element later, so later splits are produced only on
/// demand.
/// </summary>
public Flowable MatchSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The resumed scan starts from this frame, without this call's m193780 binding.
Frame startFrame = cframe;
Flowable matched = null;
// segment is changed in place by setEnd below, so the bound prefix grows without rebinding; a
// resumed scan builds its own SegmentAtom.
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SchemeSymbols.m193780, segment));
while (! object.ReferenceEquals(exp, Compound.nil))
{
if (! object.ReferenceEquals(matched = MatchTail(exp, cframe, env, globals), KStream.theEmptyStream))
{ return matched.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, startFrame, env, globals }));
};
exp = exp.cdr;
// For example, with iseg (a b c), after one step exp is (b c) and the segment spans (a).
segment.setEnd(exp);
}
// exp is nil here, and MatchTail of nil is the empty stream, so an exhausted scan yields nothing.
return MatchTail(exp, cframe, env, globals);
}
/// <summary>
/// The element at the split must pass MatchLeadingFunctor; each frame from it continues with label
/// 2 on the elements after it.
/// </summary>
public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
/// <summary>
/// The next element must be an m193828 form; label 1 then binds whatever follows it.
/// </summary>
public Flowable MatchElementsThen(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchPrefixElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindRemainingSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds z1193785 to everything after the matched elements; nil gives an empty segment, so this
/// step cannot fail.
/// </summary>
public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(SchemeSymbols.z1193785, new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchPrefixElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193828)) != null)
{ return MatchHeadPattern(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// The first argument must pass MatchHeadCheck; label 0 then requires exactly one argument after
/// it.
/// </summary>
public Flowable MatchHeadPattern(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchHeadCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one element must remain, and it is bound to z1193981; (r) passes, while () and (r s)
/// fail.
/// </summary>
public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! (object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil)))
{ return cframe.addBinding(new Binding(SchemeSymbols.z1193981, exp.car));
};
return KStream.theEmptyStream;
}
public Flowable MatchHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193851)) != null)
{ return BindLengthTwo(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// Needs exactly two arguments and binds the first to m193942; the second is checked for presence
/// only.
/// </summary>
public Flowable BindLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{ return cframe.addBinding(new Binding(SchemeSymbols.m193942, exp.car));
};
return KStream.theEmptyStream;
}
public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193794)) != null)
{ return BindPairOfValues(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// Needs exactly two arguments, bound in order to z1193783 and m193784.
/// </summary>
public Flowable BindPairOfValues(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{ cframe = cframe.addBinding(new Binding(SchemeSymbols.z1193783, exp.car));
exp = exp.cdr;
return cframe.addBinding(new Binding(SchemeSymbols.m193784, exp.car));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Labels 0 to 2 are flatmap continuations that get the new frame as arg. Label 3 is the split-scan
/// promise, so its frame comes from state[2] and arg is not read.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch (label)
{case 3:
result = MatchSegmentFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
case 2:
result = MatchElementsThen((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 1:
result = MatchRemainder((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 0:
result = BindSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
}
return result;
}
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchPattern(exp, cframe, env, globals);
}
}
/// <summary>
/// Matcher for rule 0. Inside a z1193779 body it finds three consecutive elements: an m193816 form,
/// a two-argument m193794 form, and a z1193965 form. The m193942 value taken from the first must
/// equalp both the first argument of the z1193965 form and the first argument of the z1193851 form
/// that follows it.
/// </summary>
[System.SerializableAttribute]
public class ClauseMatcherFunc : SchMatcherFunc
{
private Environment env = null;
public ClauseMatcherFunc(Environment e)
{
env = e;
}
public Flowable MatchClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193779)) != null)
{ return MatchClauseBody(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchClauseSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same split scan as MatchSegmentFrom, resumed through label 7.
/// </summary>
public Flowable MatchClauseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame startFrame = cframe;
Flowable matched = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SchemeSymbols.m193780, segment));
while (! object.ReferenceEquals(exp, Compound.nil))
{
if (! object.ReferenceEquals(matched = MatchClauseRest(exp, cframe, env, globals), KStream.theEmptyStream))
{ return matched.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
};
exp = exp.cdr;
segment.setEnd(exp);
}
return MatchClauseRest(exp, cframe, env, globals);
}
/// <summary>
/// The chain runs MatchClauseLeading, then labels 6, 5 and 4, which match the next two elements and
/// finally bind the rest as z1193785.
/// </summary>
public Flowable MatchClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchClauseLeading(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseHead(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchClauseNext(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseChain(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchClauseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseRoot(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindClauseSegment(exp, exp, cframe, env, globals);
}
public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(SchemeSymbols.z1193785, new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193965)) != null)
{ return MatchClauseBindings(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// m193942 links the forms: if unbound it takes the first argument; if bound, the first argument
/// must equalp it or this path fails.
/// </summary>
public Flowable MatchClauseBindings(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (cframe.getValue(SchemeSymbols.m193942) == null)
{ cframe = cframe.addBinding(new Binding(SchemeSymbols.m193942, exp.car));
exp = exp.cdr;
}
else
{ if (! cframe.getBinding(SchemeSymbols.m193942).firstValue().equalp(exp.car))
{ return KStream.theEmptyStream;
};
exp = exp.cdr;
};
// At least one more argument must follow; it must pass MatchClauseArgument, and label 3 then
// requires exactly one argument after that, bound to m193934.
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchClauseArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable BindClauseSingle(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! (object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil)))
{ return cframe.addBinding(new Binding(SchemeSymbols.m193934, exp.car));
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.z1193851)) != null)
{ return MatchClauseLengthTwo(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// Returns the frame unchanged, so this step only checks and binds nothing.
/// </summary>
public Flowable MatchClauseLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2 && cframe.getBinding(SchemeSymbols.m193942).firstValue().equalp(exp.car))
{ return cframe;
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseNext(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193794)) != null)
{ return BindClausePair(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable BindClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{ cframe = cframe.addBinding(new Binding(SchemeSymbols.z1193783, exp.car));
exp = exp.cdr;
return cframe.addBinding(new Binding(SchemeSymbols.m193784, exp.car));
};
return KStream.theEmptyStream;
}
public Flowable MatchClauseLeading(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193816)) != null)
{ return MatchClauseElements(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
/// <summary>
/// The m193816 form needs at least two arguments: the first goes through MatchClauseStart and the
/// rest through BindClauseFirst.
/// </summary>
public Flowable MatchClauseElements(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! object.ReferenceEquals(exp, Compound.nil))
{ return MatchClauseStart(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the next argument to z1193933 and everything after it, possibly empty, to z1193923.
/// </summary>
public Flowable BindClauseFirst(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (object.ReferenceEquals(exp, Compound.nil))
{ return KStream.theEmptyStream;
};
cframe = cframe.addBinding(new Binding(SchemeSymbols.z1193933, exp.car));
exp = exp.cdr;
return BindClauseSegmentAtom(exp, exp, cframe, env, globals);
}
public Flowable BindClauseSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(SchemeSymbols.z1193923, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Each start element yields up to two frames from MatchClauseInterleave, and label 1 records the
/// element itself as z1193925 in each.
/// </summary>
public Flowable MatchClauseStart(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchClauseInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
}
public Flowable BindClauseFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(SchemeSymbols.z1193925, exp));
}
/// <summary>
/// Interleaves two choices for m193942: the argument of a one-argument m193886 form, and a label 0
/// promise that binds the whole element. For example, with (m193886 v) the first choice gives v,
/// and the second gives (m193886 v), which then fails the later equalp check against a plain v.
/// </summary>
public Flowable MatchClauseInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchClauseWrapped(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[] { exp, cframe, env, globals }));
}
public Flowable BindClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(SchemeSymbols.m193942, exp));
}
public Flowable MatchClauseWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SchemeSymbols.m193886)) != null)
{ return BindClauseCar(((Compound) exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable BindClauseCar(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (! (object.ReferenceEquals(exp, Compound.nil) || ! object.ReferenceEquals(exp.cdr, Compound.nil)))
{ return cframe.addBinding(new Binding(SchemeSymbols.m193942, exp.car));
};
return KStream.theEmptyStream;
}
/// <summary>
/// Label 0 is the promise from MatchClauseInterleave and takes its frame from state[1]; label 7 is
/// the split-scan promise with its frame in state[2]. The others are flatmap continuations that
/// take the frame as arg.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch (label)
{case 7:
result = MatchClauseSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
case 6:
result = MatchClauseHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 5:
result = MatchClauseChain((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 4:
result = MatchClauseRoot((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 3:
result = BindClauseSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 2:
result = BindClauseFirst((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 1:
result = BindClauseFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 0:
result = BindClauseValue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
break;
}
return result;
}
/// <summary>
/// Entry point used by the SchMatcherFunc machinery; it begins with the z1193779 check.
/// </summary>
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchClauseExpression(exp, cframe, env, globals);
}
}
}
}
