/*
 * Implements several pattern-rewrite rules as one closure. apply picks a rule by closureid,
 * matches the argument list against that rule's pattern to get a stream of binding frames, and
 * builds a new expression from those frames. Each matcher is a chain of small methods, and each
 * method checks one element or one operator form. A method returns the frame itself,
 * KStream.theEmptyStream, or a flatmap/interleave whose continuation re-enters the closure through
 * call with a numeric label and a state array. Segment variables (S1–S4, Mods, Rest) are bound to
 * SegmentAtom slices of the input lists, and the Build methods splice those slices back together
 * after the frame is adjoined to the environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
/// <summary>
/// Every label that a continuation in this class creates (0 to 12) has a case in call. The state
/// array built at each creation site must keep the element order that the casts in that case
/// expect.
/// </summary>
[Serializable]
public class QueryClosure : ClosureAtom
{
/// <summary>
/// Selects which rule apply runs: 3, 2, 1 or 0. For any other value no case runs, so apply returns
/// null.
/// </summary>
public System.Int32 closureid = 0;

/// <summary>
/// globals is accepted but not stored; only env reaches the base closure.
/// </summary>
public QueryClosure (System.Int32 cid, Environment env, Globals globals) : base (env)
{
this.closureid = cid;
}

/// <summary>
/// Labels 12, 9 and 6 receive a finished match and build the rewrite. Labels 8, 5, 3 and 1 are
/// promises: they ignore arg and retry a segment split one element further along, starting from the
/// saved base frame in state[2]. The remaining labels receive a frame as arg and go on matching the
/// rest of a list.
/// </summary>
public override Flowable call (System.Int32 label, Object[] state, Sexp arg)
{

Flowable result = null;
switch (label)
{
case 12:
// The adjoined environment also passes through the static InternalFunction.addjoinresult, which is
// shared by all instances, before it reaches the builder.
InternalFunction.addjoinresult = this.env.adjoin(((Frame)((Sexp)arg.getHead()))); result = this.BuildCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 11:
result = this.EvaluateSegments(((Compound)state[0]), ((Compound)state[1]), ((Frame)((Object)arg)), ((Environment)state[2]), ((Globals)state[3]));
break;
case 10:
result = this.EvaluateSegments(((Compound)state[0]), ((Compound)state[1]), ((Frame)((Object)arg)), ((Environment)state[2]), ((Globals)state[3]));
break;
case 9:
InternalFunction.addjoinresult = this.env.adjoin(((Frame)((Sexp)arg.getHead()))); result = this.BuildOperandJoin(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 8:
// state[0] is the position where the previous split matched, so its cdr makes the prefix segment
// one element longer on this retry.
result = this.EvaluateSegmentedTail(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 7:
result = this.BindTailSegments(((Compound)state[0]), ((Frame)((Object)arg)), ((Environment)state[1]), ((Globals)state[2]));
break;
case 6:
InternalFunction.addjoinresult = this.env.adjoin(((Frame)((Sexp)arg.getHead()))); result = this.BuildMarkedJoin(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 5:
result = this.EvaluateSegmentListTail(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 4:
result = this.ChainFromStart(((Compound)state[0]), ((Frame)((Object)arg)), ((Environment)state[1]), ((Globals)state[2]));
break;
case 3:
result = this.EvaluateChainSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 2:
result = this.ChainFromHead(((Compound)state[0]), ((Frame)((Object)arg)), ((Environment)state[1]), ((Globals)state[2]));
break;
case 1:
result = this.EvaluateHeadSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 0:
result = this.EvaluateHeadOnly(((Compound)state[0]), ((Frame)((Object)arg)), ((Environment)state[1]), ((Globals)state[2]));
break;
}
return result;
}

/// <summary>
/// Matches args against the rule chosen by closureid; exp is the expression being rewritten and
/// selects how many results are produced.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals)
{

Flowable result = null;
Flowable __exprGoTo = null;
switch (closureid)
{
case 3:
__exprGoTo = EvaluateHead(args, this.env, globals);
// Emptiness is tested by reference against the shared KStream.theEmptyStream instance, so a
// matcher signals "no match" only by returning that exact object.
if (!(ReferenceEquals(__exprGoTo, KStream.theEmptyStream)))
{
// Unless exp is CallXOperator, only the first matching frame is used. With CallXOperator, flatmap
// rewrites once per frame, so every possible segment split yields its own result.
if (!(ReferenceEquals(exp, SymbolRegistry.CallXOperator)))
{
result = this.BuildCrossProduct(env.adjoin(((Frame)((Sexp)__exprGoTo.getHead()))), globals);
}
else
{
result = __exprGoTo.flatmap(new GenericInternalFunction(this, 12, new Object[] {globals}));
}
}
break;
case 2:
__exprGoTo = EvaluateSegmentedList(args, this.env, globals);
if (!(ReferenceEquals(__exprGoTo, KStream.theEmptyStream)))
{
if (!(ReferenceEquals(exp, SymbolRegistry.CallXOperator)))
{
result = this.BuildOperandJoin(env.adjoin(((Frame)((Sexp)__exprGoTo.getHead()))), globals);
}
else
{
result = __exprGoTo.flatmap(new GenericInternalFunction(this, 9, new Object[] {globals}));
}
}
break;
case 1:
__exprGoTo = EvaluateSegmentListFromStart(args, this.env, globals);
if (!(ReferenceEquals(__exprGoTo, KStream.theEmptyStream)))
{
if (!(ReferenceEquals(exp, SymbolRegistry.CallXOperator)))
{
result = this.BuildMarkedJoin(env.adjoin(((Frame)((Sexp)__exprGoTo.getHead()))), globals);
}
else
{
result = __exprGoTo.flatmap(new GenericInternalFunction(this, 6, new Object[] {globals}));
}
}
break;
case 0:
// For closureid 0 the pattern holds no segments, so the first frame is used whatever exp is.
__exprGoTo = EmptyFrameIfMarked(args, this.env, globals);
if (!(ReferenceEquals(__exprGoTo, KStream.theEmptyStream)))
{
result = this.BuildPairedJoin(env.adjoin(((Frame)((Sexp)__exprGoTo.getHead()))), globals);
}
break;

}
// On no match, a CallXOperator call yields no results, a symbol exp is returned unchanged, and any
// other exp raises OutOfTheLanguageException.
if (ReferenceEquals(__exprGoTo, KStream.theEmptyStream))
{

if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
{
result = KStream.theEmptyStream;
}
else
{
if (exp is SymbolAtom)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}

public override ClosureAtom getcopy (Environment env)
{
// The constructor ignores globals, so passing null here changes nothing in the copy.
return new QueryClosure(closureid, env, null);
}
#region Reordered methods
public Flowable EvaluateHead (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

// The test is true only for a list of exactly one element: non-nil with a nil cdr. For example,
// (x) passes, while () and (x y) give the empty stream.
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil))))
{

return EvaluateChecked(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateChecked (Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable result;

// A non-null result is cast to Compound, and its cdr is taken as the operand list of the SeqMarker
// form.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.SeqMarker))) != null)
{

return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
}
else
{
result = KStream.theEmptyStream;
}

return result;
}
public Flowable EvaluateSequence (Compound exp, Frame cframe, Environment env, Globals globals)
{
// An empty SeqMarker form does not match. Otherwise its first operand must match, and each frame
// that match produces continues at label 11 over the remaining operands.
if (!(ReferenceEquals(exp, Compound.nil)))
{
 Flowable frames = EvaluateFirst(exp.car, cframe, env, globals);
 return frames.flatmap(new GenericInternalFunction(this, 11, new Object[] {exp.cdr, exp, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Skips any further one-argument BlankLineMarker operands, then binds Rest to the first operand
/// that is not one, together with everything after it. For example, for operands ((BL a) (BL b) x
/// y), EvaluateFirst matches (BL a), this loop matches (BL b), fails at x, and Rest becomes (x y).
/// </summary>
public Flowable EvaluateSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable rest = null;
Frame frame = cframe;
while (!(ReferenceEquals(exp, Compound.nil)))
{
if (!(ReferenceEquals(rest = EvaluateExpression(exp.car, frame, env, globals), KStream.theEmptyStream)))
{
exp = exp.cdr;
// A single frame is carried forward inside the loop rather than through a nested flatmap, so a run
// of forms that bind nothing costs no extra stream per element.
if ((rest.isSingletonStream()))
{
frame = ((Frame)((Sexp)rest.getHead()));
}
else
{
 return rest.flatmap(new GenericInternalFunction(this, 10, new Object[] {exp, iseg, env, globals}));
}
}
else
{
// Rest is added to cframe, the frame passed in. This equals the carried frame because
// FrameOfSingleArgument returns its input unchanged.
return FinishSegments(exp, cframe, env, globals);
}
}
// Every operand matched, so exp is nil here and Rest is bound to an empty segment.
return FinishSegments(exp, cframe, env, globals);
}
public Flowable EvaluateExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return ArgumentsOfExpression(exp, cframe, env, globals);
}
public Flowable EvaluateFirst (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return ArgumentsOfCheckedExpression(exp, cframe, env, globals);
}
public Flowable FinishSegments (Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindSegment(exp, exp, cframe, env, globals);
}
public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// SegmentAtom(exp, nil) covers the list from exp through to its end.
return (cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.Rest), (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
}
public Flowable ArgumentsOfExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.BlankLineMarker))) != null)
{

return FrameOfSingleArgument(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable FrameOfSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one operand and binds nothing for it.
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ArgumentsOfCheckedExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.BlankLineMarker))) != null)
{

return FrameOfSingleOperand(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable FrameOfSingleOperand (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BuildCrossProduct (Environment env, Globals globals)
{
// Builds FinallyMarker's operator applied to a one-element list, which holds SeqMarker's operator
// applied to the Rest elements. For the example above, this wraps (x y) in a new SeqMarker form
// inside a FinallyMarker form.
return env.lookupVariable(SymbolRegistry.FinallyMarker).apply(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.Rest).crossAppend(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
}
public Flowable EvaluateSegmentedList (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

return EvaluateSegmentedTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Enumerates the ways to split the list as S1 followed by a SeqMarker form. S1 starts empty and
/// grows by one element per failed position. For example, with (a (Seq p q) b), position a fails
/// and S1 grows to (a). The SeqMarker form then matches with S1=(a), S2=(p q), S3=(b). The promise
/// goes on to try later positions only when the stream is forced further.
/// </summary>
public Flowable EvaluateSegmentedTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame baseframe = cframe;
Flowable signal = null;
SegmentAtom binding = new SegmentAtom(iseg, exp);

// The SegmentAtom object is added to the frame and then mutated by setEnd, so the frame always
// sees S1 ending at the current position.
cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S1), (Flowable)(binding)));

for (; !(ReferenceEquals(exp, Compound.nil)); exp = exp.cdr)
{
if (!(ReferenceEquals(signal = EvaluateOperandList(exp, cframe, env, globals), KStream.theEmptyStream)))
{
 // interleave with a promise defers the search at later positions, so results from this split come
 // first and later splits are tried only on demand.
 return signal.interleave(new GenericPromise(this, 8, new Object[] {exp, iseg, baseframe, env, globals}));
}
binding.setEnd(exp.cdr);
}
// exp is nil here, so this always yields the empty stream; a match therefore needs at least one
// element after S1.
return EvaluateOperandList(exp, cframe, env, globals);
}
public Flowable EvaluateOperandList (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(ReferenceEquals(exp, Compound.nil)))
{
 Flowable frames = EvaluateFirstOperand(exp.car, cframe, env, globals);
 // For each frame, label 7 binds S3 to the elements that follow the matched form.
 return frames.flatmap(new GenericInternalFunction(this, 7, new Object[] {exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindTailSegments (Compound exp, Frame cframe, Environment env, Globals globals)
{

return BindRestSegment(exp, exp, cframe, env, globals);
}
public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S3), (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
}
public Flowable EvaluateFirstOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.SeqMarker))) != null)
{

return ArgumentsOfOperand(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ArgumentsOfOperand (Compound exp, Frame cframe, Environment env, Globals globals)
{

return BindOperandSegment(exp, exp, cframe, env, globals);
}
public Flowable BindOperandSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S2), (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
}
public Flowable BuildOperandJoin (Environment env, Globals globals)
{
// Builds StructureMarker's operator applied to S1, S2 and S3 appended in order. This splices the
// SeqMarker operands in place of the form itself, so (a (Seq p q) b) becomes a StructureMarker
// form over (a p q b).
return env.lookupVariable(SymbolRegistry.StructureMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(((Flowable)Compound.nil)))), null, globals);
}
public Flowable EvaluateSegmentListFromStart (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

return EvaluateSegmentListTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same prefix-split scheme as EvaluateSegmentedTail. Here S1 precedes a
/// VariableListMarker form, and label 4 binds S4 to the elements after it.
/// </summary>
public Flowable EvaluateSegmentListTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame baseframe = cframe;
Flowable signal = null;
SegmentAtom binding = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S1), (Flowable)(binding)));

for (; !(ReferenceEquals(exp, Compound.nil)); exp = exp.cdr)
{
if (!(ReferenceEquals(signal = EvaluateOperandChain(exp, cframe, env, globals), KStream.theEmptyStream)))
{
 return signal.interleave(new GenericPromise(this, 5, new Object[] {exp, iseg, baseframe, env, globals}));
}
binding.setEnd(exp.cdr);
}
return EvaluateOperandChain(exp, cframe, env, globals);
}
public Flowable EvaluateOperandChain (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(ReferenceEquals(exp, Compound.nil)))
{
 Flowable frames = EvaluateChainOperand(exp.car, cframe, env, globals);
 return frames.flatmap(new GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ChainFromStart (Compound exp, Frame cframe, Environment env, Globals globals)
{

return BindChainSegment(exp, exp, cframe, env, globals);
}
public Flowable BindChainSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S4), (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
}
public Flowable EvaluateChainOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The chain descends by form: VariableListMarker, then VariableMarker, then VarMarker, then
// InitValueMarker. Each level can skip a prefix segment.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.VariableListMarker))) != null)
{

return ChainArguments(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ChainArguments (Compound exp, Frame cframe, Environment env, Globals globals)
{

return EvaluateChainSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same split scheme over the VariableListMarker operands. S2 is bound to the prefix
/// before a VariableMarker form, and label 2 binds S3 to the elements after it.
/// </summary>
public Flowable EvaluateChainSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame baseframe = cframe;
Flowable signal = null;
SegmentAtom binding = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S2), (Flowable)(binding)));

for (; !(ReferenceEquals(exp, Compound.nil)); exp = exp.cdr)
{
if (!(ReferenceEquals(signal = EvaluateChainTail(exp, cframe, env, globals), KStream.theEmptyStream)))
{
 return signal.interleave(new GenericPromise(this, 3, new Object[] {exp, iseg, baseframe, env, globals}));
}
binding.setEnd(exp.cdr);
}
return EvaluateChainTail(exp, cframe, env, globals);
}
public Flowable EvaluateChainTail (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(ReferenceEquals(exp, Compound.nil)))
{
 Flowable frames = EvaluateChainHead(exp.car, cframe, env, globals);
 return frames.flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ChainFromHead (Compound exp, Frame cframe, Environment env, Globals globals)
{

return BindChainRest(exp, exp, cframe, env, globals);
}
public Flowable BindChainRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.S3), (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil)))));
}
public Flowable EvaluateChainHead (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.VariableMarker))) != null)
{

return ChainHeadArguments(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ChainHeadArguments (Compound exp, Frame cframe, Environment env, Globals globals)
{

return EvaluateHeadSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same split scheme over the VariableMarker operands. Mods is bound to the prefix before
/// a VarMarker form, which must be followed by exactly one operand-less StringMarker form.
/// </summary>
public Flowable EvaluateHeadSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame baseframe = cframe;
Flowable signal = null;
SegmentAtom binding = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.Mods), (Flowable)(binding)));

for (; !(ReferenceEquals(exp, Compound.nil)); exp = exp.cdr)
{
if (!(ReferenceEquals(signal = EvaluateHeadTail(exp, cframe, env, globals), KStream.theEmptyStream)))
{
 return signal.interleave(new GenericPromise(this, 1, new Object[] {exp, iseg, baseframe, env, globals}));
}
binding.setEnd(exp.cdr);
}
return EvaluateHeadTail(exp, cframe, env, globals);
}
public Flowable EvaluateHeadTail (Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(ReferenceEquals(exp, Compound.nil)))
{
 Flowable frames = ArgumentsOfFirst(exp.car, cframe, env, globals);
 return frames.flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateHeadOnly (Compound exp, Frame cframe, Environment env, Globals globals)
{

// Exactly one element must remain after the VarMarker form.
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil))))
{

return ArgumentsOfHead(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ArgumentsOfHead (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.StringMarker))) != null)
{

return FrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable FrameIfEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
{
// The StringMarker form matches only with no operands.
if ((ReferenceEquals(exp, Compound.nil)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ArgumentsOfFirst (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.VarMarker))) != null)
{

return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindFirstOperand (Compound exp, Frame cframe, Environment env, Globals globals)
{
// Name is bound to the first operand whatever it is. The VarMarker form then needs exactly one
// more operand, an InitValueMarker form.
if (!(ReferenceEquals(exp, Compound.nil)))
{
cframe = cframe.addBinding(new Binding(((SymbolAtom)SymbolRegistry.Name), (Flowable)(exp.car)));
 exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}

if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil))))
{

return ArgumentsOfSecond(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ArgumentsOfSecond (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.InitValueMarker))) != null)
{

return FrameIfNotMarker(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable FrameIfNotMarker (Compound exp, Frame cframe, Environment env, Globals globals)
{
// Matches only when the InitValueMarker form has exactly one operand and that operand is equalp to
// CompoundCache.m14806; any other value leaves the expression unmatched.
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil)) || !(exp.car.equalp(((Sexp)CompoundCache.m14806)))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BuildMarkedJoin (Environment env, Globals globals)
{
// Rebuilds the matched structure with S1, S2, Mods, S3 and S4 in their places, but calls
// VarMarker's operator with Name alone, so the InitValueMarker operand is left out. The empty
// StringMarker form is rebuilt with no operands.
return env.lookupVariable(SymbolRegistry.StructureMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.VariableListMarker).apply(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.Mods).crossAppend(env.lookupVariable(SymbolRegistry.VarMarker).apply(env.lookupVariable(SymbolRegistry.Name).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.StringMarker).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S3).crossAppend(((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S4).crossAppend(((Flowable)Compound.nil)))), null, globals);
}
public Flowable EmptyFrameIfMarked (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// Matches an argument list of exactly one element that is equalp to CompoundCache.z117483. The
// result is the empty frame, because this pattern binds no variables.
if (!(ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil)) || !(exp.car.equalp(((Sexp)CompoundCache.z117483)))))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BuildPairedJoin (Environment env, Globals globals)
{
// Builds DotMarker's operator applied to two IdMarker results: one over a list holding z117465 and
// one over a list holding z117483. Each one-element list is created on first use and stored in
// CompoundCache, so later calls reuse the same Compound object.
return env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(((Compound)CompoundCache.m17466 != null ? (Compound)CompoundCache.m17466 : (Compound)(CompoundCache.m17466 = ((Compound)new Compound((Sexp)CompoundCache.z117465, (Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(((Compound)CompoundCache.m17484 != null ? (Compound)CompoundCache.m17484 : (Compound)(CompoundCache.m17484 = ((Compound)new Compound((Sexp)CompoundCache.z117483, (Compound)(Compound.nil))))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
}
#endregion
}
}
