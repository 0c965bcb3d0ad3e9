/*
 * Implements a closure whose numeric id (0 to 3) picks one of four parallel rewrite routines, each
 * taking a single argument expression and rewriting it by pattern. apply binds that lone argument
 * under Expression, extends the closure's environment and runs the chosen routine. The routine
 * first tries a DotRef form with exactly two operands, then an AssignRef form whose first operand
 * is such a DotRef pair followed by exactly one more operand. Matches bind X, Y and Z into a
 * frame, and the AssignRef match continues through flatmap, which calls back into call with a
 * label that picks the frame-extending step. Each routine lazily creates and caches a one-element
 * Compound in a shared static slot of DataEnvironmentAtoms and passes it to the IdMarker function.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Context = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
/// <summary>
/// The class's own state is just closureid; the environment used by apply and getcopy is handed to
/// the base class.
/// </summary>
[Serializable()]
public class CrossProductClosure : ClosureAtom
{

 /// <summary>
 /// Continuation entry point for the flatmap calls in the Collect*Operands methods. label is the
 /// number each passes to GenericInternalFunction, state is the array they build as {remaining
 /// operands, environment, globals}, and arg is one frame from the matched DotRef pair. Any label
 /// other than 0 to 3 returns null.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg) 
{
Flowable result = null;
// Labels 3, 2, 1 and 0 belong to the variants with closureid 3, 2, 1 and 0, in that order.
switch(label)
{
case 3:
result = ExtendFrameWithOperand((Context)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 2:
result = ExtendFrameWithAlternate((Context)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
result = ExtendFrameWithTrailing((Context)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
result = ExtendFrameWithFinal((Context)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return result;
}
/// <summary>
/// Selects the rewrite variant in apply, and getcopy carries it to the copy. Any value outside 0 to
/// 3 leaves frame null in apply, so no branch or fallback runs and apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only env reaches the base class.
/// </summary>
public CrossProductClosure(int cid, Environment env, Globals globals) : base(env) {closureid=cid;}

 /// <summary>
 /// Argument check for variant 3. It succeeds only when args holds exactly one element: for (e) it
 /// returns a new frame with Expression bound to e. For () or (e f) it returns the empty stream,
 /// which apply treats as an arity failure.
 /// </summary>
 public Flowable BindSingleOperand(Context exp, Environment env, Globals globals)
{
Frame Frame=PairFrame.nil;
if (!(((Object)exp == (Object)Context.nil) || ((Object)exp.cdr != (Object)Context.nil)))
{
Frame=Frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return Frame;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Called by apply with the environment already extended by the Expression frame.
 /// </summary>
 public Flowable EvaluateFromEnvironment(Environment env, Globals globals)
{
return EvaluateWithHead(env, globals);
}

 /// <summary>
 /// Rewrites the Expression value for variant 3. Pattern one, (DotRef a b), gives DotMarker applied
 /// to (ArrowRes on (a), IdMarker on (CommandsKey)). Pattern two, (AssignRef (DotRef a b) c), puts
 /// that same value with ArrowRes on (c) under AssignMarker. Anything else yields Compound.nil, not
 /// the empty stream, so apply's fallback never sees it.
 /// </summary>
 public Flowable EvaluateWithHead(Environment env, Globals globals)
{
// getHead is taken on the Expression binding so that the bound argument itself is what gets
// matched.
Sexp first_arg_exp=env.lookupVariable(LispSymbols.Expression).getHead();
Flowable frame=null;
Frame cframe=PairFrame.nil;
// The DotRef pattern is tried first, and the AssignRef pattern only if it yields the empty stream.
if ((frame=MatchFirstHead(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
// Only the head of the match result is used. Adjoining it makes X and Y visible to the lookups
// below, alongside the operator symbols found in the closure environment.
env=env.adjoin((Frame)frame.getHead());
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
// ArrowRes is applied to the one-element list (X), so for (DotRef a b) it receives (a).
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
// The one-element list is built once and stored in a shared slot. Later calls from either branch,
// and from any instance with id 3, then reuse the same Compound object.
if (DataEnvironmentAtoms.ReservedCompound07!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound07;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.CommandsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound07=quotedTransaction;
}
// DotMarker receives a two-element list: the ArrowRes result first, then IdMarker's result on the
// cached list.
return IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals);
}
else
if ((frame=MatchSecondHead(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable Do=env.lookupVariable(LispSymbols.AssignMarker);
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
if (DataEnvironmentAtoms.ReservedCompound07!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound07;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.CommandsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound07=quotedTransaction;
}
// AssignMarker gets a two-element list: the same DotMarker value as in the first branch, then
// ArrowRes on (Z). For (AssignRef (DotRef a b) c), that second element is ArrowRes applied to (c).
return Do.apply(IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
else
{
// No pattern matched, so the result is the empty list rather than the empty stream.
frame=PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// Checks for the AssignRef functor. When the check returns non-null, its result is cast to
 /// Compound and the operand list after the functor goes to CollectOperands; otherwise the result
 /// is the empty stream.
 /// </summary>
 public Flowable MatchSecondHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef))!=null)
{
return CollectOperands(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Needs at least one operand, and the first must match a DotRef pair. Each resulting frame goes
 /// through the label 3 continuation to ExtendFrameWithOperand together with the remaining
 /// operands, giving the stream of fully bound frames.
 /// </summary>
 public Flowable CollectOperands(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp!=Compound.nil)
{
// The state array order must match the casts in call: remaining operands, environment, globals.
return  MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Label 3 step: exactly one operand may follow the DotRef pair. A remaining list of (c) adds Z=c
 /// to the frame, while () or (c d) gives the empty stream for that frame.
 /// </summary>
 public Flowable ExtendFrameWithOperand(Context exp, Frame cframe, Environment env, Globals globals)
{
if (((Object)exp == (Object)Context.nil) || ((Object)exp.cdr!=(Object)Context.nil))
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
 /// <summary>
 /// Within AssignRef matching, checks that the first operand is a DotRef form before binding its
 /// operands.
 /// </summary>
 public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return ExtendFramePairOperands(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// The extended frame is returned directly as the Flowable result that flatmap consumes.
 /// </summary>
 public Flowable ExtendFramePairOperands(Context exp, Frame cframe, Environment env, Globals globals)
{
// Only length 2 passes: (a b) binds X=a and then Y=b, while (a) or (a b c) gives the empty stream.
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Top-level DotRef check for variant 3, tried before the AssignRef pattern.
 /// </summary>
 public Flowable MatchFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Applies the same two-operand rule as ExtendFramePairOperands, here for the top-level DotRef
 /// pattern; its frame's head is what EvaluateWithHead adjoins.
 /// </summary>
 public Flowable BindOperandPair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Argument check for variant 2 under the same rule: exactly one argument, bound as Expression,
 /// otherwise the empty stream.
 /// </summary>
 public Flowable BindLeadingOperand(Context exp, Environment env, Globals globals)
{
Frame Frame=PairFrame.nil;
if (!(((Object)exp == (Object)Context.nil) || ((Object)exp.cdr != (Object)Context.nil)))
{
Frame=Frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return Frame;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Entry point for variant 2 after apply has extended the environment.
 /// </summary>
 public Flowable EvaluateAlternate(Environment env, Globals globals)
{
return EvaluateAlternateHead(env, globals);
}

 /// <summary>
 /// Variant 2 uses the same two patterns and result shapes as EvaluateWithHead. It differs only in
 /// the list given to IdMarker, which is built from ConnectionsKey.
 /// </summary>
 public Flowable EvaluateAlternateHead(Environment env, Globals globals)
{
Sexp first_arg_exp=env.lookupVariable(LispSymbols.Expression).getHead();
Flowable frame=null;
Frame cframe=PairFrame.nil;
if ((frame=MatchAlternateTail(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
// Cached once in ReservedCompound08 and shared by both branches of this method.
if (DataEnvironmentAtoms.ReservedCompound08!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound08;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.ConnectionsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound08=quotedTransaction;
}
return IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals);
}
else
if ((frame=MatchAlternateHead(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable Do=env.lookupVariable(LispSymbols.AssignMarker);
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
if (DataEnvironmentAtoms.ReservedCompound08!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound08;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.ConnectionsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound08=quotedTransaction;
}
return Do.apply(IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
else
{
frame=PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// AssignRef check for variant 2; the operand list goes to CollectAlternateOperands.
 /// </summary>
 public Flowable MatchAlternateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef))!=null)
{
return CollectAlternateOperands(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// The first operand must be a DotRef pair, and the rest of the list travels through the label 2
 /// continuation.
 /// </summary>
 public Flowable CollectAlternateOperands(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp!=Compound.nil)
{
// Label 2 makes call route each frame back to ExtendFrameWithAlternate.
return  MatchAlternateFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Requires exactly one remaining operand and binds it as Z; any other count gives the empty
 /// stream.
 /// </summary>
 public Flowable ExtendFrameWithAlternate(Context exp, Frame cframe, Environment env, Globals globals)
{
if (((Object)exp == (Object)Context.nil) || ((Object)exp.cdr!=(Object)Context.nil))
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
 /// <summary>
 /// DotRef check for the first operand inside an AssignRef form in variant 2.
 /// </summary>
 public Flowable MatchAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return BindAlternatePair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Binds X and Y only for a two-element operand list.
 /// </summary>
 public Flowable BindAlternatePair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Top-level DotRef check for variant 2, tried first by EvaluateAlternateHead.
 /// </summary>
 public Flowable MatchAlternateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return ExtendFrameAlternatePair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// For (a b) the frame gains X=a and Y=b; other lengths give the empty stream.
 /// </summary>
 public Flowable ExtendFrameAlternatePair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Argument check for variant 1: a one-element list binds Expression, anything else gives the
 /// empty stream.
 /// </summary>
 public Flowable BindTrailingOperand(Context exp, Environment env, Globals globals)
{
Frame Frame=PairFrame.nil;
if (!(((Object)exp == (Object)Context.nil) || ((Object)exp.cdr != (Object)Context.nil)))
{
Frame=Frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return Frame;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Entry point for variant 1 after apply has extended the environment.
 /// </summary>
 public Flowable EvaluateTrailing(Environment env, Globals globals)
{
return EvaluateTrailingHead(env, globals);
}

 /// <summary>
 /// Variant 1 follows the same patterns and result shapes, with IdMarker given the list built from
 /// RecordsetsKey.
 /// </summary>
 public Flowable EvaluateTrailingHead(Environment env, Globals globals)
{
Sexp first_arg_exp=env.lookupVariable(LispSymbols.Expression).getHead();
Flowable frame=null;
Frame cframe=PairFrame.nil;
if ((frame=MatchTrailingFunctor(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
// Cached once in ReservedCompound09 and reused by both branches.
if (DataEnvironmentAtoms.ReservedCompound09!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound09;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.RecordsetsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound09=quotedTransaction;
}
return IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals);
}
else
if ((frame=MatchTrailingHead(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable Do=env.lookupVariable(LispSymbols.AssignMarker);
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
if (DataEnvironmentAtoms.ReservedCompound09!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound09;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.RecordsetsKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound09=quotedTransaction;
}
return Do.apply(IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
else
{
frame=PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// AssignRef check for variant 1, passing the operands to CollectTrailingOperands.
 /// </summary>
 public Flowable MatchTrailingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef))!=null)
{
return CollectTrailingOperands(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// An empty operand list fails at once; otherwise the first operand must be a DotRef pair.
 /// </summary>
 public Flowable CollectTrailingOperands(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp!=Compound.nil)
{
// Label 1 ties this continuation to ExtendFrameWithTrailing inside call.
return  MatchTrailingTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Exactly one operand after the DotRef pair becomes Z.
 /// </summary>
 public Flowable ExtendFrameWithTrailing(Context exp, Frame cframe, Environment env, Globals globals)
{
if (((Object)exp == (Object)Context.nil) || ((Object)exp.cdr!=(Object)Context.nil))
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
 /// <summary>
 /// DotRef check for the first AssignRef operand in variant 1.
 /// </summary>
 public Flowable MatchTrailingTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return ExtendFrameTrailingPair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// A two-element operand list binds X then Y; other lengths fail.
 /// </summary>
 public Flowable ExtendFrameTrailingPair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Top-level DotRef check for variant 1, tried before the AssignRef form.
 /// </summary>
 public Flowable MatchTrailingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return BindTrailingPair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Same two-operand binding, used for the top-level pattern of variant 1.
 /// </summary>
 public Flowable BindTrailingPair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Argument check for variant 0: exactly one argument, bound as Expression.
 /// </summary>
 public Flowable BindFinalOperand(Context exp, Environment env, Globals globals)
{
Frame Frame=PairFrame.nil;
if (!(((Object)exp == (Object)Context.nil) || ((Object)exp.cdr != (Object)Context.nil)))
{
Frame=Frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return Frame;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Entry point for variant 0 after apply has extended the environment.
 /// </summary>
 public Flowable EvaluateFinal(Environment env, Globals globals)
{
return EvaluateFinalHead(env, globals);
}

 /// <summary>
 /// Variant 0 uses the same patterns, with IdMarker given the list built from AboutBoxKey.
 /// </summary>
 public Flowable EvaluateFinalHead(Environment env, Globals globals)
{
Sexp first_arg_exp=env.lookupVariable(LispSymbols.Expression).getHead();
Flowable frame=null;
Frame cframe=PairFrame.nil;
if ((frame=MatchFinalTail(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
// Cached once in ReservedCompound04 and reused by both branches.
if (DataEnvironmentAtoms.ReservedCompound04!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound04;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.AboutBoxKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound04=quotedTransaction;
}
return IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals);
}
else
if ((frame=MatchFinalHead(first_arg_exp, cframe, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)frame.getHead());
Flowable Do=env.lookupVariable(LispSymbols.AssignMarker);
Flowable IFsuccess=env.lookupVariable(LispSymbols.DotMarker);
Flowable Actions_success=env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
Flowable Fail=env.lookupVariable(LispSymbols.IdMarker);
Compound quotedTransaction;
if (DataEnvironmentAtoms.ReservedCompound04!=null)
quotedTransaction=DataEnvironmentAtoms.ReservedCompound04;else
{
quotedTransaction=new Compound(DataEnvironmentAtoms.AboutBoxKey,Compound.nil);
DataEnvironmentAtoms.ReservedCompound04=quotedTransaction;
}
return Do.apply(IFsuccess.apply(Actions_success.crossCons(Fail.apply(quotedTransaction, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}
else
{
frame=PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// AssignRef check for variant 0, passing the operands to CollectFinalOperands.
 /// </summary>
 public Flowable MatchFinalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef))!=null)
{
return CollectFinalOperands(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// The first operand must match a DotRef pair before the rest is checked.
 /// </summary>
 public Flowable CollectFinalOperands(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp!=Compound.nil)
{
// Label 0 sends each frame through call to ExtendFrameWithFinal.
return  MatchFinalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Exactly one remaining operand is bound as Z; any other count fails.
 /// </summary>
 public Flowable ExtendFrameWithFinal(Context exp, Frame cframe, Environment env, Globals globals)
{
if (((Object)exp == (Object)Context.nil) || ((Object)exp.cdr!=(Object)Context.nil))
return KStream.theEmptyStream;
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
 /// <summary>
 /// DotRef check for the first AssignRef operand in variant 0.
 /// </summary>
 public Flowable MatchFinalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return BindFinalPair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// X and Y are bound only when exactly two operands are present.
 /// </summary>
 public Flowable BindFinalPair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// Top-level DotRef check for variant 0, tried first by EvaluateFinalHead.
 /// </summary>
 public Flowable MatchFinalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef))!=null)
{
return ExtendFrameFinalPair(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
 /// <summary>
 /// For (a b) the frame gains X=a and Y=b; other lengths give the empty stream.
 /// </summary>
 public Flowable ExtendFrameFinalPair(Context exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Rebinds the closure to a new environment while keeping closureid; null is passed for globals,
/// which the constructor does not keep anyway.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
{
return new CrossProductClosure(closureid, env, null);
}
/// <summary>
/// Invokes the closure: args is the argument list, and exp matters only when the arity check fails.
/// closureid picks which argument check and routine run, and the routine is evaluated in the base
/// environment adjoined with the Expression frame.
/// </summary>
public override Flowable apply(Context args, Flowable exp, Globals globals)
{
Flowable ret=null;
Flowable frame=null;
if (closureid==3)
{
if ((frame=BindSingleOperand(args, env, globals))!=KStream.theEmptyStream)
{
ret=EvaluateFromEnvironment(env.adjoin((Frame)frame.getHead()), globals);
}
}
else
if (closureid==2)
{
if ((frame=BindLeadingOperand(args, env, globals))!=KStream.theEmptyStream)
{
ret=EvaluateAlternate(env.adjoin((Frame)frame.getHead()), globals);
}
}
else
if (closureid==1)
{
if ((frame=BindTrailingOperand(args, env, globals))!=KStream.theEmptyStream)
{
ret=EvaluateTrailing(env.adjoin((Frame)frame.getHead()), globals);
}
}
else
if (closureid==0)
{
if ((frame=BindFinalOperand(args, env, globals))!=KStream.theEmptyStream)
{
ret=EvaluateFinal(env.adjoin((Frame)frame.getHead()), globals);
}
}
// The empty stream here comes only from a failed one-argument check. A failed pattern match
// returns Compound.nil instead and does not reach this block.
if (frame==KStream.theEmptyStream)
{
// After an arity failure: CallXOperator gives the empty stream, any other symbol is returned
// unchanged, and any non-symbol raises OutOfTheLanguageException.
if (exp==LispSymbols.CallXOperator)
ret=KStream.theEmptyStream;else
if (exp is SymbolAtom)
ret=exp;else
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return ret;
}
}
}
