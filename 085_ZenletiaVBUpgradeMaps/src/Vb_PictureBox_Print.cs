/*
 * Rewrites one matched call expression into a new one-argument call, using a stream-based matching
 * scheme. apply binds the input under KnownSymbols.Expression, and EvaluatePrint runs the
 * ParsePrint… chain, which passes a Frame along through flatmap continuations that call
 * dispatches. The first call argument must be a two-element DotMarker form and the second a
 * ParamListMarker form holding exactly one value; any further arguments are bound as a segment. On
 * success the frame is adjoined to the environment and the output is built from the bound values
 * and VbUpgradeMaps.PrintName; on failure Compound.nil is returned, and VbUpgradeMaps.PrintMap
 * caches the name compound for all instances.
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
/// Closure atom with no instance fields of its own; its behavior comes from the captured
/// environment and the methods below.
/// </summary>
[System.SerializableAttribute()]
public class Vb_PictureBox_Print: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

/// <summary>
/// Initializes a new instance of the <see cref="Vb_PictureBox_Print"/> class.
/// </summary>
/// <param name="env">Environment.</param>
public Vb_PictureBox_Print(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
}
/// <summary>
/// Parser and macro generated code
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv=null;
// The environment returned by mmpat is where EvaluatePrint looks up KnownSymbols.Expression, so
// both places must use the same symbol.
lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(KnownSymbols.Expression,args,env);
return EvaluatePrint(lenv,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The first element of the Expression binding is the expression that must carry the CallMarker
// form.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp my_arguments = env.lookupVariable(KnownSymbols.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable envnew442 = null;
// Bindings accumulate in this initially empty frame as the chain proceeds, not in env.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe442 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Failure is signalled by the KStream.theEmptyStream instance itself, so the reference comparison
// decides success; on success the head of the result is the matched frame.
if ((envnew442 = ParsePrintArguments(my_arguments,cframe442,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Adjoining the matched frame exposes XSymbol and Param to the lookups below.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)envnew442.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClassExtended = env.lookupVariable(KnownSymbols.Funcall);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable Extends = env.lookupVariable(KnownSymbols.DotKeyword);
// R_env is ArrowRes applied to a one-element list holding the XSymbol value, the first element of
// the DotMarker argument.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable R_env = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClassReference = env.lookupVariable(KnownSymbols.IdKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound printReference = null;
// The static VbUpgradeMaps.PrintMap holds a single shared name compound, created on the first call
// and reused afterwards.
if (VbUpgradeMaps.PrintMap != null) printReference = VbUpgradeMaps.PrintMap;
else {
printReference = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeMaps.PrintName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
VbUpgradeMaps.PrintMap = printReference;
}
// Builds Funcall applied to two items: the DotKeyword form of (R_env, IdKeyword applied to the
// cached name), and Param wrapped by ForceType applied to a StringMarker form. For input
// CallMarker(DotMarker(a, b), ParamListMarker(s)) this gives Funcall(DotKeyword(ArrowRes(a),
// IdKeyword(PrintName)), ForceType(StringMarker(), s)).
return ClassExtended.apply(Extends.apply(R_env.crossCons(ClassReference.apply(printReference,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(KnownSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
} else {
envnew442 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The caller receives Compound.nil whenever the argument shape does not match.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePrintArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The expression must be a CallMarker form, and only its arguments (the cdr) are matched further.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.CallMarker)) != null) {
return ParsePrintList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePrintList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Matches the first argument as a DotMarker pair, then resumes through label 1 of call on the
// rest; an empty list fails here.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result428 = ParsePrintPair(exp.car,cframe,env,globals);
 // The order of the state array, remaining list then env then globals, must match the casts in
 // call; the frame is supplied later as the flatmap argument.
 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ll428 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals});
return result428.flatmap(ll428);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePrintList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Matches the second argument as a one-value ParamListMarker form, then label 0 binds the tail; an
// empty remainder fails, so at least two arguments are required.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result426 = ParsePrintItem(exp.car,cframe,env,globals);
 Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ll426 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals});
return result426.flatmap(ll426);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Every tail is accepted here, including Compound.nil when exactly two arguments were given.
return BindPrintSegmentFrame(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The leftover arguments go into a SegmentAtom under SegmentSymbol; this step cannot fail.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SegmentSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePrintItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The second argument must be a ParamListMarker form, and its contents go to BindPrintSingleValue.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.ParamListMarker)) != null) {
return BindPrintSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Exactly one element is required: the test rejects an empty list and any list with a second
// element. So (s) binds Param=s, while () and (s t) fall through to the empty stream.
if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
} else {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Param,exp.car));
return cframe;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePrintPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The first argument must be a DotMarker form, and its contents go to BindPrintPairValues.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.DotMarker)) != null) {
return BindPrintPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrintPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Requires exactly two elements, binding the first to XSymbol and the second to Y. For example, (a
// b) gives XSymbol=a and Y=b, and any other length fails.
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
/// Continuation dispatcher: label 1 resumes after the first argument and label 0 after the second,
/// with state holding the remaining list, env and globals and arg holding the current frame; an
/// unknown label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (label) {
case 1:
result = ContinuePrintList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
result = BindPrintSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
}
return result;
}
}
}
