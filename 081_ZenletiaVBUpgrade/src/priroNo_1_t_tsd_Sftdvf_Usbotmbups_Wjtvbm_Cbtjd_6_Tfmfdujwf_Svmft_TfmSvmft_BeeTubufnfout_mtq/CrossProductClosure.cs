/*
 * Rewrites statement lists for a rule engine by matching an argument list against a fixed shape
 * and building a replacement expression from the bindings. apply uses closureid to pick one of
 * four matcher/builder pairs. Each matcher threads a Frame of bindings through chained Flowable
 * steps, and its flatmap and interleave continuations re-enter the class through call under
 * numeric labels. A matched frame is adjoined to the closure's environment, where the builder
 * looks up the bound symbols and applies the looked-up functors to the argument lists it
 * assembles. With CallXOperatorSymbol every match is built lazily; otherwise only the first match
 * is built.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BeeTubufnfout_mtq
{
/// <summary>
/// Closure whose closureid fixes which rewrite rule apply runs; the labels handled in call must
/// stay in step with the labels passed to GenericInternalFunction and GenericPromise here.
/// </summary>
[Serializable()]
public class CrossProductClosure : ClosureAtom
{
#region Atom Code
/// <summary>
/// Matches (moduleForm After stmts...): the first element must pass the module functor check, then
/// label 6 hands each resulting frame to BindAfterSeparator with the remaining elements. An empty
/// argument list gives the empty stream.
/// </summary>
public Flowable ExpandFirst(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if(exp != Compound.nil
)
{
return this.ExpandFunctorLeft(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, new Object[] {exp.cdr, env, globals}));
}

return KStream.theEmptyStream;}

/// <summary>
/// Fails with the empty stream unless the next element equals AfterKeyword; everything after it is
/// bound as NewStatsSymbol.
/// </summary>
public Flowable BindAfterSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil && exp.car.equalp(RuleKeywords.AfterKeyword))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return this.BindSegment(exp, exp, cframe, env, globals);}

public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// Binds the segment from exp to the end of the list, and returns the extended frame as this step's
// result.
return cframe = cframe.addBinding(new Binding(RuleSymbols.NewStatsSymbol, new SegmentAtom(exp, Compound.nil)));}

/// <summary>
/// wfeFunctorCheckExpression returns null when exp is not a form headed by the module keyword; on a
/// match, the module's arguments go on to ExpandRest.
/// </summary>
public Flowable ExpandFunctorLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ModuleKeywordSymbol)) != null)
{
return this.ExpandRest(((Compound)exp).cdr, cframe, env, globals);
}

return KStream.theEmptyStream;}

public Flowable ExpandRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
// The first module argument must be a header form, whose arguments become HeaderRestSymbol; label
// 5 then scans the remaining arguments for a class form.
return this.ExpandMiddleFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 5, new Object[] {exp.cdr, env, globals}));
}

return KStream.theEmptyStream;}

public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
{
return InterleaveSegments(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Match1Symbol to a segment that starts at iseg and ends at exp, then walks exp until an
/// element matches as a class form. Each miss moves exp on and stretches the segment's end, and the
/// frame sees this because it holds the same sa. Example: for (a b (class c) d), Match1 covers a
/// and b, ClassRest covers c, and Match2 covers d.
/// </summary>
public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable res = null;
Frame tcframe = cframe;
var sa = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(RuleSymbols.Match1Symbol, sa));

while(exp != Compound.nil)
{
if((res = this.ExpandLeftList(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
// On a hit, these matches are interleaved with a label 4 promise. The promise resumes scanning
// after this element from tcframe, the frame without the Match1 binding, so later class forms
// yield further matches.
return res.interleave(new GenericPromise(this, 4, new Object[] {exp, iseg, tcframe, env, globals}));
}
else
{
exp = exp.cdr;
sa.setEnd(exp);
}
}

// exp is nil here, so this returns the empty stream.
return this.ExpandLeftList(exp, cframe, env, globals);}

public Flowable ExpandLeftList(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
// Label 3 binds whatever follows the class form as Match2Symbol.
return this.ExpandRightFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
}

return KStream.theEmptyStream;}

public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.BindTailSegment(exp, exp, cframe, env, globals);
}

public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.Match2Symbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable ExpandRightFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ClassKeywordSymbol)) != null)
{
return this.ExpandRightList(((Compound)exp).cdr, cframe, env, globals);
}

return KStream.theEmptyStream;}

public Flowable ExpandRightList(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.BindRightSegment(exp, exp, cframe, env, globals);
}

public Flowable BindRightSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.ClassRestSymbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable ExpandMiddleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ModuleHeaderSymbol)) != null)
{
return this.ExpandMiddleList(((Compound)exp).cdr, cframe, env, globals);
}

return KStream.theEmptyStream;}

public Flowable ExpandMiddleList(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.BindMiddleSegment(exp, exp, cframe, env, globals);
}

public Flowable BindMiddleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.HeaderRestSymbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable ComposeProduct(Environment env, Globals globals)
{
// Builds module(header(HeaderRest...), Match1..., class(ClassRest...), NewStats..., Match2...), so
// the new statements land right after the matched class form. crossAppend splices in a segment and
// crossCons puts one element in front.
return env.lookupVariable(RuleSymbols.ModuleKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ModuleHeaderSymbol).apply(env.lookupVariable(RuleSymbols.HeaderRestSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.Match1Symbol).crossAppend(env.lookupVariable(RuleSymbols.ClassKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ClassRestSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.Match2Symbol).crossAppend(Compound.nil))))), null, globals);
}

/// <summary>
/// Matches (prev Before stmts...), binding PrevCodeSymbol to prev and NewStatsSymbol to the
/// statements; a missing element or a wrong keyword gives the empty stream.
/// </summary>
public Flowable BeginWithHead(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if(exp != Compound.nil
)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.PrevCodeSymbol, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

if(exp != Compound.nil && exp.car.equalp(RuleKeywords.BeforeKeyword))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return this.BindRemainder(exp, exp, cframe, env, globals);}

public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.NewStatsSymbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable AppendHeadToTail(Environment env, Globals globals)
{
// Yields seq(stmts..., prev), so the new statements come before the previous code.
return env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.PrevCodeSymbol).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Same shape as BeginWithHead, but the second element must be AfterKeyword.
/// </summary>
public Flowable BeginWithPair(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if(exp != Compound.nil
)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.PrevCodeSymbol, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

if(exp != Compound.nil && exp.car.equalp(RuleKeywords.AfterKeyword))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return this.BindPairRemainder(exp, exp, cframe, env, globals);}

public Flowable BindPairRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.NewStatsSymbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable ProductHeadTail(Environment env, Globals globals)
{
// Yields seq(prev, stmts...), so the new statements follow the previous code.
return env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.PrevCodeSymbol).crossCons(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(Compound.nil)), null, globals);
}

/// <summary>
/// Matches (prev s stmts...), where s may be any element and is bound to SomeStringSymbol; a list
/// with fewer than two elements gives the empty stream.
/// </summary>
public Flowable BeginWithTriple(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if(exp != Compound.nil
)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.PrevCodeSymbol, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

if(exp != Compound.nil
)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.SomeStringSymbol, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

return this.BindTripleRemainder(exp, exp, cframe, env, globals);}

public Flowable BindTripleRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Binding(RuleSymbols.NewStatsSymbol, new SegmentAtom(exp, Compound.nil)));}

public Flowable ProductSecondHead(Environment env, Globals globals)
{
// Yields seq(stmts..., prev), the same order as AppendHeadToTail.
return env.lookupVariable(RuleSymbols.SeqKeywordSymbol).apply(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.PrevCodeSymbol).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Continuation entry. Labels 3, 5 and 6 get the next list, env and globals in state and the frame
/// as arg. Label 4 is the retry promise. Labels 0, 1, 2 and 7 adjoin the frame at arg's head to the
/// closure's environment and run the matching builder. InternalFunction.addjoinresult is a static
/// slot, so its value holds only until the next such assignment.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable res = null;
switch(label)
{
default:
break;
case 7:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
res = ComposeProduct(InternalFunction.addjoinresult, (Globals)state[0]);
return res;
case 6:
res = BindAfterSeparator((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
return res;
case 5:
res = ExpandSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
return res;
case 4:
// state[0] is the element where the last hit was found, so scanning resumes with the element after
// it.
res = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
return res;
case 3:
res = BindTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
return res;
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
res = AppendHeadToTail(InternalFunction.addjoinresult, (Globals)state[0]);
return res;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
res = ProductHeadTail(InternalFunction.addjoinresult, (Globals)state[0]);
return res;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
res = ProductSecondHead(InternalFunction.addjoinresult, (Globals)state[0]);
return res;
}
return res;
}
public int closureid = 0;
/// <summary>
/// Only cid and env are kept; globals is not stored.
/// </summary>
public CrossProductClosure(int cid, Environment env, Globals globals): base(env)
{
closureid = cid;
}
/// <summary>
/// Runs the matcher chosen by closureid. With exp equal to CallXOperatorSymbol, every match is
/// built lazily through the continuation labels; otherwise only the head frame is built, right
/// away.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;

Flowable co = null;
switch(closureid)
{
default:
break;
case 3:
co = ExpandFirst(args, env, globals);
if(co != KStream.theEmptyStream)
{
if(exp != RuleSymbols.CallXOperatorSymbol)
{
result = ComposeProduct(env.adjoin((Frame)co.getHead()), globals);
}
else
{
return co.flatmap(new GenericInternalFunction(this, 7, new Object[] {globals}));
}
}
break;
case 2:
co = BeginWithHead(args, env, globals);
if(co != KStream.theEmptyStream)
{
if(exp != RuleSymbols.CallXOperatorSymbol)
{
result = AppendHeadToTail(env.adjoin((Frame)co.getHead()), globals);
}
else
{
return co.flatmap(new GenericInternalFunction(this, 2, new Object[] {globals}));
}
}
break;
case 1:
co = BeginWithPair(args, env, globals);
if(co != KStream.theEmptyStream)
{
if(exp != RuleSymbols.CallXOperatorSymbol)
{
result = ProductHeadTail(env.adjoin((Frame)co.getHead()), globals);
}
else
{
return co.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
}
}
break;
case 0:
co = BeginWithTriple(args, env, globals);
if(co != KStream.theEmptyStream)
{
if(exp != RuleSymbols.CallXOperatorSymbol)
{
result = ProductSecondHead(env.adjoin((Frame)co.getHead()), globals);
}
else
{
return co.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
}
}
break;
}
// No match: in CallX mode the empty stream signals failure, a symbol exp is returned unchanged,
// and anything else raises OutOfTheLanguageException.
if(co == KStream.theEmptyStream)
{
if(exp == RuleSymbols.CallXOperatorSymbol)
{
result = KStream.theEmptyStream;
}
else if(exp is SymbolAtom)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// Rebinds the same rule to another environment; null globals is harmless because the constructor
/// does not keep them.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{return new CrossProductClosure(closureid, env, null);}
#endregion
}
}
