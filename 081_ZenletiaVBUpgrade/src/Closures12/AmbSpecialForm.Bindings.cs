/*
 * Each matching method checks that an s-expression starts with a given catalog symbol and passes
 * its argument list to a handler. The handler either extends the current frame with bindings or
 * returns the empty stream, which means no match. Results are Flowable streams of frames, so
 * returning a frame gives one solution. Several solutions are continued through flatmap or
 * interleave, using numbered GenericInternalFunction and GenericPromise callbacks into this class.
 * RunQueryProgram and BuildLookupQuery instead build result expressions by looking up functions in
 * the environment and applying them.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures12
{
public partial class AmbSpecialForm: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public Flowable ApplyFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression gives null when the head is not ParamArray, so matching fails with the
// empty stream. On a match the cdr is the argument list: (ParamArray a b) hands (a b) to the
// handler.
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamArray)))         return (ApplySegmentForms(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable ApplySegmentForms(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindSegmentToFrame(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The whole argument list is wrapped as a segment ending at nil and bound to ParrayTypeSymbol. The
// extended frame itself is returned as the single solution.
return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParrayTypeSymbol, new SegmentAtom(exp, Compound.nil)));
}


public Flowable ExpandAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArrayKeyword)))         return (ApplyAlternateSegments(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable ApplyAlternateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindAlternateSegment(exp, exp, cframe, env, globals);
}
public Flowable BindAlternateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// Binds the argument list as a segment in the same way, but under RrSymbol.
return cframe = cframe.addBinding(new Binding(SymbolCatalog.RrSymbol, new SegmentAtom(exp, Compound.nil)));
}


public Flowable ExpandSingleFormFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArrayInconsistentDimensions)))         return (RequireSingleForm(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable RequireSingleForm(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Only a one-element argument list matches, and nothing is bound: (x) succeeds, while () and (x y)
// give the empty stream.
if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
{
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable ExpandGroupFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)))         return (BindFirstGroupItem(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable BindFirstGroupItem(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
// The first item is bound to ArrayRef and the remaining items become the group to match; an empty
// list fails before any binding.
cframe = cframe.addBinding(new Binding(SymbolCatalog.ArrayRef, exp.car));
exp = exp.cdr;}
else return KStream.theEmptyStream;
return ForEachGroupSolution(exp, exp, cframe, env, globals);

}
/// <summary>
/// Items are matched in order, and each item's frame is threaded into the next: for (f1 f2), f1 is
/// matched in cframe giving F1, then f2 is matched in F1.
/// </summary>
public Flowable ForEachGroupSolution(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable asol = null;
Frame cframe1 = cframe;
while (exp != Compound.nil)
{
if ((asol = EvaluateGroupItem(exp.car, cframe1, env, globals)) != KStream.theEmptyStream)
{
exp = exp.cdr;
// Single solutions stay in this loop. When an item yields several frames, the rest of the list
// (already advanced past that item) is handed to callback 35 through flatmap, which continues the
// group for each frame.
if (asol.isSingletonStream())
{
cframe1 = (Frame)asol.getHead();
}
else {
return     asol.flatmap(new GenericInternalFunction(this, 35, exp, iseg, env, globals));
}
}
else return FinishGroupFrames(exp, cframe, env, globals);
}
return FinishGroupFrames(exp, cframe, env, globals);
}

public Flowable EvaluateGroupItem(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return ExpandGroupForm(exp, cframe, env, globals);
}
public Flowable FinishGroupFrames(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Succeeds only when every item has been consumed.
if (exp == Compound.nil)
{
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable ExpandGroupForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DefaultValue)))         return (CheckEmptyGroup(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable CheckEmptyGroup(Compound exp, Frame cframe, Environment env, Globals globals)
{
// A group item matches only a bare (DefaultValue) form with no arguments.
if (exp == Compound.nil)
{
return cframe;
}
else return KStream.theEmptyStream;

}



public Flowable RunQueryProgram(Environment env, Globals globals)
{
// The import function is applied first, and its solutions are forced eagerly so its effect takes
// place before the lookups and applies that follow.
Flowable Key = env.lookupVariable(SymbolCatalog.AddImport);
// One-element argument lists are built once, cached in static VbFunctionMap slots and reused on
// later calls.
if (VbFunctionMap.CompoundSlot020==null)
VbFunctionMap.CompoundSlot020 = new Compound((Sexp) VbFunctionMap.LinqNamespace, Compound.nil);
Key.apply(VbFunctionMap.CompoundSlot020, null, globals).forceAllSolutions();
Flowable S_ = env.lookupVariable(SymbolCatalog.CallKeyword);
Flowable cons_ = env.lookupVariable(SymbolCatalog.DotKeyword);
Flowable S1 = env.lookupVariable(SymbolCatalog.CallKeyword);
Flowable cons1 = env.lookupVariable(SymbolCatalog.DotKeyword);
// Built from the inside out: Dictionary is passed to ArrowRes, dotted with ResFunId, then dotted
// with a GenericId of CastName over an Object() node, and wrapped in a Call. Each crossCons onto
// nil forms an argument list.
Flowable castCall =
env.lookupVariable(SymbolCatalog.CallKeyword)
.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
.apply(env.lookupVariable(SymbolCatalog.ArrowRes)
.apply(env.lookupVariable(SymbolCatalog.Dictionary)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.ResFunId)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.GenericId)
.apply(((Sexp)VbFunctionMap.CastName)
.crossCons(env.lookupVariable(SymbolCatalog.ObjectKeyword)
.apply(Compound.nil, null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);	
Flowable headA= env.lookupVariable(SymbolCatalog.IdKeyword);
if (VbFunctionMap.CompoundSlot019==null)
VbFunctionMap.CompoundSlot019 = new Compound((Sexp) VbFunctionMap.ToArrayName, Compound.nil);
// Wraps castCall in a Dot with an Id of ToArrayName and then in a Call.
Flowable toArrayCall =
S1
.apply(cons1
.apply(castCall
.crossCons(headA
.apply(VbFunctionMap.CompoundSlot019, null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);	
Flowable headA1= env.lookupVariable(SymbolCatalog.IdKeyword);
if (VbFunctionMap.CompoundSlot018==null)
VbFunctionMap.CompoundSlot018 = new Compound((Sexp) VbFunctionMap.GetUpperBoundName, Compound.nil);
// The result dots the ToArray call with an Id of GetUpperBoundName and calls it with one argument:
// ForceType applied to LongType() and the Dimension value.
return
S_
.apply(cons_
.apply(toArrayCall
.crossCons(headA1
.apply(VbFunctionMap.CompoundSlot018, null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.ForceType)
.apply(env.lookupVariable(SymbolCatalog.LongType)
.apply(Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolCatalog.Dimension)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil)), null, globals);	}
public Flowable ExpandBindingList(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)))         return (ProcessBindingList(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable ProcessBindingList(Compound exp, Frame cframe, Environment env, Globals globals)
{
// An empty list gives no solutions. Otherwise each frame from the first operand passes through
// callback 33, and each of its results passes through callback 34 together with the remaining
// operands.
if (exp != Compound.nil)
{
Flowable asol = EvaluateOperand(exp.car, cframe, env, globals);
return
asol
.flatmap(new GenericInternalFunction(this, 33, env, globals))
.flatmap(new GenericInternalFunction(this, 34, exp.cdr, env, globals));
}
else return KStream.theEmptyStream;
}

public Flowable BindSingleValue2(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly one value must remain; it is bound to Dimension.
if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimension, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}

public Flowable BuildLookupQuery(Environment env, Globals globals)
{
// EqualQuery compares the complete name of the Dictionary value's type symbol, both resolved
// through the environment's SymbolTable, with ScriptingDictionaryName.
return env.lookupVariable(SymbolCatalog.EqualQuery)
.apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable))
.apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable))
.apply(env.lookupVariable(SymbolCatalog.Dictionary).
crossCons(Compound.nil), null, globals)
.crossCons(Compound.nil), null, globals)
.crossCons(((Sexp)VbFunctionMap.ScriptingDictionaryName)
.crossCons(Compound.nil)),
	null, globals);
}

public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return EvaluateThenFlatten(exp, cframe, env, globals);
}
public Flowable EvaluateThenFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable asol = null;
asol = MatchSingleArgument(exp, cframe, env, globals);
// Callback 31 receives the original expression rather than its arguments, so later steps still see
// the whole operand.
return asol.flatmap(new GenericInternalFunction(this, 31, exp, env, globals));
}
public Flowable BindRawExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, exp));	return cframe;
}
public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)))         return (BindFirstArgument(((Compound)exp).cdr, cframe, env, globals));
else return KStream.theEmptyStream;
}
public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
// Exactly two arguments are required, and the first is bound to Dictionary. For example, (DotType
// d x) binds d and continues with x, while (DotType d) and (DotType d x y) fail.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Dictionary, exp.car));
exp = exp.cdr;}
else return KStream.theEmptyStream;
if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
{
return InterleaveResults(exp.car, cframe, env, globals);
}
else return KStream.theEmptyStream;
}
public Flowable InterleaveResults(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame cframeM = cframe;
Flowable asol = null;
asol = RequireAlternateOperand(exp, cframe, env, globals);
// cframeM is the frame captured by the promise. The alternate branch from callback 30 is only
// evaluated on demand, and its solutions are interleaved with those of RequireAlternateOperand
// rather than appended after them.
return asol.interleave(new GenericPromise(this, 30, exp, cframeM, env, globals));
}
public Flowable DispatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return RequireSingleOperand(exp, cframe, env, globals);
}

}
}
