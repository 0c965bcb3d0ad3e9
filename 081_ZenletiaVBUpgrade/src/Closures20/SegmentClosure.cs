/*
 * Implements four closures for the Kablok evaluator in one class, and the id given to the
 * constructor chooses which one apply runs. Each variant first checks that its argument list has
 * exactly one element and builds a Frame of bindings. It then evaluates a body in the closure
 * environment adjoined with that frame. Id 0 splits a string atom's characters at an underscore
 * into CompName and EventName segments and applies String to the first part, id 3 binds a whole
 * string operand as EventName and applies String to it, id 1 returns Item or an array lookup, and
 * id 2 returns a constant. When several frames can result, work continues lazily through stream
 * helpers whose callbacks re-enter call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Closures20
{
[System.Serializable]
public class SegmentClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
/// <summary>
/// Entry check for id 3: args must be a list of exactly one element, and anything else yields the
/// empty stream, which apply treats as no match. PairFrame.nil starts the bindings that are
/// collected further down the chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return this.EvaluateFunctorArguments(exp.car, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Hands the expression to WfeHelper.wfeFunctorCheckExpression with UpgradeSymbols.KeywordId. A
/// null result means no match. Otherwise the returned expression is cast to Compound, and its tail
/// must hold the single operand.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null)
{
return EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The tail after the functor must have exactly one element, so a form with two operands gives the
// empty stream.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return this.EvaluateStringArgument(exp.car, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only a StringAtom operand continues; its characters become a list so they can be bound as a
// segment.
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindSegmentFrame(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Binds EventName to a segment that starts at the first character and ends at nil, so it covers
// the whole character list. The extended frame itself is returned as the result stream.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.EventName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Body of id 3, run in the closure environment adjoined with the frame from EvaluateHead: looks up
/// String and applies it to the EventName value crossAppended onto an empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
/// <summary>
/// Id 2 only checks the argument count: a one-element list yields the empty frame with nothing
/// bound, and ReturnConstant then ignores the argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return cframe;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Returns VbNameTable.EmptyText whatever the environment holds.
return VbNameTable.EmptyText;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Id 1 binds the single argument as Item in a fresh frame; any other argument count gives the
// empty stream.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Item, exp.car));
return cframe;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalIf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Applies IsNull to the one-element list of CurrentControlArrayIndex. The inner choice gives
// Globals.FALSE when that result's head is anything but FALSE, and TRUE otherwise. The outer test
// compares the chosen value's head with FALSE: a match returns Item unchanged, and otherwise
// KeywordValinarray is applied to the list of Item and CurrentControlArrayIndex.
return (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.CurrentControlArrayIndex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
 : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.Item)
 : env.lookupVariable(UpgradeSymbols.KeywordValinarray).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(env.lookupVariable(UpgradeSymbols.CurrentControlArrayIndex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}
/// <summary>
/// Id 0 entry: like EvaluateHead it needs a one-element list, but that element must itself be a
/// StringAtom, whose characters go to the underscore search.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return this.EvaluateStringCondition(exp.car, cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return BindConditionSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Starts the search with the segment start and the current position both at the first character.
return this.EvaluateSegmentBody(exp, exp, cframe, env, globals);
}
/// <summary>
/// Scans for the underscore that separates CompName from EventName. For the characters ab_cd the
/// scan fails at a and at b; at the underscore, EvaluateSequence binds EventName to cd while
/// CompName holds ab. For a_b_c the first underscore fails because the rest, b_c, holds another
/// underscore; the second underscore then gives CompName a_b and EventName c.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Keeps the frame without CompName so that a resumed scan can bind CompName again from scratch.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1= cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable texp = null;
// CompName's segment runs from iseg up to the current position exp. setEnd below widens this same
// object, so the binding in cframe always tracks the loop.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.CompName, xsegment));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// At each position, SkipMarker tries to treat the current character as the separator. On the first
// success the frames found are interleaved with a promise (label 1 in call) that resumes the scan
// one character later, so later underscores are also tried lazily.
if ((texp = this.SkipMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return texp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, cframe1, env, globals}));
}
exp = exp.cdr;
xsegment.setEnd(exp);
}
// Reached only with exp at nil, where SkipMarker gives the empty stream, so an empty list or a
// list without a usable underscore matches nothing.
return this.SkipMarker(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Succeeds only when the current character equals VbNameTable.CharUnderscore. It then drops that
// character and matches the remainder as EventName.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameTable.CharUnderscore))
{
exp = exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return EvaluateSequence(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds EventName to a segment starting at iseg and widens it one character at a time for as long
/// as no underscore appears. An underscore calls FinishSequence while exp is still non-nil, so the
/// match fails. Reaching the end returns cframe, which holds both CompName and EventName. The input
/// ab_ therefore gives an empty EventName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable texp = null;
// cframe1 is threaded through CheckEndMarker, while cframe carries the EventName binding and is
// what a success returns.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1= cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.EventName, xsegment));
while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((texp = this.CheckEndMarker(exp.car, cframe1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return FinishSequence(exp, cframe, env, globals);
}
exp = exp.cdr;
// A singleton result simply replaces cframe1. Otherwise each element is continued through flatmap
// (label 0 in call), which reruns this method from the next character with that element as its
// frame, keeping iseg as the segment start.
if (texp.isSingletonStream())
{
cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)texp.getHead();
}
else
{
return texp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
}
xsegment.setEnd(exp);
}
return FinishSequence(exp, cframe, env, globals);
}
/// <summary>
/// Inverts MatchMarker: an underscore gives the empty stream, and any other character passes the
/// frame through unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (MatchMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Success comes only once the whole list has been used up; stopping early at an underscore is a
// failure.
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
return cframe;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp.equalp(VbNameTable.CharUnderscore))
{
return cframe;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Body of id 0: applies String to the CompName segment, the part before the chosen underscore,
/// crossAppended onto an empty list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
/// <summary>
/// Callback entry for the stream helpers created in this class. label picks the continuation, and
/// state holds the values packed when the helper was created.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
switch (label){
// Labels 3 and 2 are the flatmap callbacks from apply for ids 3 and 0. Each frame in arg is
// adjoined to the closure environment through the shared InternalFunction.addjoinresult field, and
// the matching body runs with globals taken from state[0].
case 3:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return ApplyAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
case 2:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return ApplyCollected(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
// Label 1 is the promise from EvaluateSegmentBody. It resumes one character past the underscore
// that already matched, starting again from the frame that lacks CompName.
case 1:
return this.EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
// Label 0 is the flatmap from EvaluateSequence: arg itself becomes the frame, and the scan
// restarts at state[0].
case 0:
return this.EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
}
return null;
}
/// <summary>
/// Selects which of the four behaviours apply runs; getcopy carries it over.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; only env reaches the base class.
/// </summary>
public SegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
 {
closureid= cid;
 }
/// <summary>
/// Dispatches on closureid. On a match, ids 0 and 3 either evaluate their body once with the first
/// frame, texp.getHead(), or, when exp is UpgradeSymbols.Callxoperator, map the body over every
/// frame in the stream. Ids 1 and 2 always use the first frame.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable texp = null;
switch (closureid)
{
case 3:
texp = EvaluateHead(args, env, globals);
if (texp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
if (exp != UpgradeSymbols.Callxoperator )
{
 _result = ApplyAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)texp.getHead()), globals);
}
else {
_result = texp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
}
}
break;
case 2:
texp = CheckArgumentList(args, env, globals);
if (texp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
 _result = ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)texp.getHead()), globals);
}
break;
case 1:
texp = BindFirstArgument(args, env, globals);
if (texp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
 _result = ConditionalIf(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)texp.getHead()), globals);
}
break;
case 0:
texp = EvaluateCondition(args, env, globals);
if (texp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
if (exp != UpgradeSymbols.Callxoperator )
{
 _result = ApplyCollected(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)texp.getHead()), globals);
}
else {
_result = texp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
}
}
break;
}
// No match: under Callxoperator the result is the empty stream. Otherwise a SymbolAtom exp is
// returned as it is, and any other exp raises OutOfTheLanguageException.
if (texp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
if (exp == UpgradeSymbols.Callxoperator )
{
 _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
{
 _result = exp;
}
else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return _result;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
// Rebinds the same behaviour to another environment; globals is not kept, so null is passed.
return new SegmentClosure(closureid, env, null);
}
}
}
