/*
 * Rewrites one matched call expression into a new call expression, as a closure over a
 * stream-based pattern matcher. apply binds the incoming arguments under KnownSymbols.Expression,
 * and EvaluatePoint reads that expression back and runs the ParsePoint… chain. The chain walks the
 * call's argument list from left to right, adding bindings to a Frame and linking its steps
 * through flatmap continuations that call dispatches. When the match yields a frame, EvaluatePoint
 * adjoins it to the environment and builds the output from the bound values and
 * VbUpgradeMaps.PointName; when any step yields the empty stream, it returns Compound.nil. The
 * name compound cached in the static VbUpgradeMaps.PointMap is shared by every instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure atom whose behavior comes from the environment handed to the base constructor and from
/// the match-and-build methods below; it declares no instance fields of its own.
/// </summary>
[System.SerializableAttribute()]
public class Vb_PictureBox_Point: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Initializes a new instance of the <see cref="Vb_PictureBox_Point"/> class.
/// </summary>
/// <param name="env">Environment.</param>
public Vb_PictureBox_Point(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
}
/// <summary>
/// Parser and macro generated code
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv=null;
// mmpat receives args and the captured env, and EvaluatePoint looks up KnownSymbols.Expression in
// the environment it returns, so the symbol passed here and the one read there must stay the same.
lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(KnownSymbols.Expression,args,env);
return EvaluatePoint(lenv,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePoint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// getHead takes the first element of the value bound to Expression; that element must be the
// CallMarker form for the match to succeed.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp my_arguments = env.lookupVariable(KnownSymbols.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable envnew434 = null;
// Matching starts from the empty PairFrame, and every binding below is added to the frame passed
// along the chain, not to env itself.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe434 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Each parse step reports failure by returning the KStream.theEmptyStream instance, so this
// reference comparison is the success test; on success the head of the result is the frame holding
// XSymbol, Y, X1, Y1 and SegmentSymbol.
if ((envnew434 = ParsePointArguments(my_arguments,cframe434,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Adjoining the matched frame is what lets the lookupVariable calls below find XSymbol, X1 and Y1.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envnew434.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClassExtended = env.lookupVariable(KnownSymbols.Funcall);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable Extends = env.lookupVariable(KnownSymbols.DotKeyword);
// R_env is the ArrowRes operator applied to a one-element list holding the value bound to XSymbol,
// the first element of the DotMarker argument.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable R_env = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClassReference = env.lookupVariable(KnownSymbols.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pointReference = null;
// The name compound is built on first use and stored in the static VbUpgradeMaps.PointMap; later
// calls from any instance reuse that same Compound object.
if (VbUpgradeMaps.PointMap != null) pointReference = VbUpgradeMaps.PointMap;
else {
pointReference = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeMaps.PointName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
VbUpgradeMaps.PointMap = pointReference;
}
// Builds Funcall applied to three items: the DotKeyword form of (R_env, IdKeyword applied to the
// cached name), then X1 and Y1, each wrapped by ForceType applied to a SingleMarker form. For
// input CallMarker(DotMarker(a, b), ParamListMarker(p, q)) the result is
// Funcall(DotKeyword(ArrowRes(a), IdKeyword(PointName)), ForceType(SingleMarker(), p),
// ForceType(SingleMarker(), q)).
return ClassExtended.apply(Extends.apply(R_env.crossCons(ClassReference.apply(pointReference,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.SingleMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.X1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.SingleMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.Y1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
} else {
envnew434 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Compound.nil is what the caller receives whenever the argument shape does not match.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
/// <summary>
/// First stage: exp must be a CallMarker form, and its cdr, the call's arguments, goes to
/// ParsePointList; any other shape fails with the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePointArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.CallMarker)) != null) {
return ParsePointList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first argument with ParsePointItem and then hands each resulting frame to label 1 of
/// call, which resumes on the remaining arguments in ContinuePointList. An empty argument list
/// fails, so the call needs at least two arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePointList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result436 = ParsePointItem(exp.car,cframe,env,globals);
 // The state array carries the rest of the list, env and globals in the order that call casts them
 // from state[0], state[1] and state[2]; the frame itself arrives later as the flatmap argument.
 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ll436 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals});
return result436.flatmap(ll436);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the second argument with ParsePointSegment, and label 0 then binds whatever follows as a
/// segment; an empty remainder here fails, which makes the second argument mandatory.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePointList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result434 = ParsePointSegment(exp.car,cframe,env,globals);
 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ll434 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals});
return result434.flatmap(ll434);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Any tail is accepted here, including Compound.nil when the call has exactly two arguments.
return BindPointSegmentFrame(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Wraps the remaining arguments in a SegmentAtom bound to SegmentSymbol; this step has no failure
// path.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SegmentSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePointSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The second argument must be a ParamListMarker form, and its contents go to BindPointPair.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.ParamListMarker)) != null) {
return BindPointPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Requires exactly two elements, binding the first to X1 and the second to Y1. For example, (p q)
// gives X1=p and Y1=q, while (p) or (p q r) give the empty stream.
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X1,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y1,exp.car));
exp = exp.cdr;
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePointItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The first argument must be a DotMarker form, and its contents go to BindPointPairValues.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.DotMarker)) != null) {
return BindPointPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPointPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Uses the same exactly-two rule as BindPointPair but binds XSymbol and Y; XSymbol is the value
// later passed to ArrowRes.
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y,exp.car));
exp = exp.cdr;
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation dispatcher used by GenericInternalFunction: label 1 resumes after the first
/// argument and label 0 after the second. state holds the remaining list, env and globals, and arg
/// is the frame produced by the previous step; any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
case 1:
result = ContinuePointList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
result = BindPointSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return result;
}
}
}
