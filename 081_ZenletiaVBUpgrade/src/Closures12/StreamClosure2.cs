/*
 * Implements a closure whose closureid picks one of four bodies. Each body matches the argument
 * list into a fresh frame, adjoins the first matching frame to the captured environment, and
 * evaluates code that looks up and applies runtime functions. Body 1 splits an expression into a
 * functor and a rest segment, maps a body-2 closure over that segment, and re-evaluates the
 * functor with the mapped items. Body 0 evaluates the bound item, body 2 evaluates it depth first,
 * and body 3 matches a parameter-list or call form to get a Color binding. Deferred steps are
 * wrapped in GenericInternalFunction or GenericPromise objects that carry a label and a state
 * array, and the stream runtime resumes them through call, which dispatches on that label.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures12
{
[Serializable]
public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
/// <summary>
/// Selects the body apply runs; ids 0 to 3 are handled, and any other id leaves both solIter and
/// result null.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the id and the captured environment are kept.
/// </summary>
public StreamClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid;}
/// <summary>
/// Matches args against the pattern for this id and, on success, evaluates the body in env extended
/// by the head of the match stream, so only the first solution is used except on the CallX path of
/// case 1. exp is never evaluated here; it only chooses the behaviour on the CallX path and on
/// failure.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable solIter = null;
switch(closureid)
    {
case 2:
// Case 2 needs exactly one argument, bound to X, which ApplyTailJoin then evaluates depth first;
// BuildOutputStream creates closures of this id to map over a segment.
solIter = BindCollectedItem(args, env, globals);
if (solIter != KStream.theEmptyStream)
    {
result = ApplyTailJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solIter.getHead()), globals);
} 
    break;
case 3:
// Case 3 needs exactly one argument, bound to Expression, which EvaluateQuery then matches to find
// a Color.
solIter = BindSingleArgument(args, env, globals);
if (solIter != KStream.theEmptyStream)
    {
result = EvaluateStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solIter.getHead()), globals);
} 
    break;
case 1:
// Case 1 needs exactly one well-formed expression, split into Functor and Rest with the whole
// expression kept as OriginalStructure.
solIter = MatchFirstTerm(args, env, globals);
if (solIter != KStream.theEmptyStream)
    {
// With the CallX operator every match solution is expanded through label 1 of call; otherwise only
// the first solution is built.
if (exp != SymbolCatalog.CallXOperator)
    result = BuildOutputStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solIter.getHead()), globals);
else
    result = solIter.flatmap(new GenericInternalFunction(this,1,globals));
} 
    break;
case 0:
// Case 0 needs exactly one argument, bound to X and evaluated by BuildReducedStream.
solIter = BindItemFrame(args, env, globals);
if (solIter != KStream.theEmptyStream)
    {
result = BuildReducedStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solIter.getHead()), globals);
} 
    break;
    }

// Reached when the selected pattern failed. On the CallX path this gives an empty stream, a symbol
// exp is returned unchanged, and any other exp raises OutOfTheLanguageException. For example,
// calling a case-0 closure with two arguments and a symbol exp returns that symbol.
if (solIter == KStream.theEmptyStream)
    {
if (exp == SymbolCatalog.CallXOperator)
    result = KStream.theEmptyStream;
else
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
    result = exp;
else
throw new OutOfTheLanguageException(exp); 
    }
    return result;}
/// <summary>
/// Builds a closure with the same id over another environment; globals can be null because the
/// constructor ignores them.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new StreamClosure2(closureid, env, null);
}
/// <summary>
/// Resumes deferred work. label picks the method, state holds the values captured when the
/// GenericInternalFunction or GenericPromise was built, in the order given there, and arg is the
/// frame or stream being mapped. Each state layout here must match the constructor call in this
/// class that uses the same label.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label)
    {
case 4:
// Label 4 is the promise built in ResolveHead; its state holds exp, the starting frame, the
// environment and globals.
result = ResolveFromExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
    break;
case 3:
// Label 3 comes from ProcessTail: arg is a frame produced by the parameter-list match, and
// state[0] holds the elements left after it.
result = ProcessSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
case 2:
// Label 2 comes from ProcessSegmentLoop when a step yields several frames; state carries the
// unconsumed elements and the segment start.
result = ProcessSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
    break;
case 1:
// Label 1 comes from case 1 of apply and uses this closure's own env rather than state. The
// adjoined environment is stored in the static InternalFunction.addjoinresult before being passed
// on, so each solution overwrites it.
InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildOutputStream(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
case 0:
// Label 0 comes from FlatmapResults and adds the OriginalStructure binding to each match frame.
result = AddValueBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
    }
return result;
}
/// <summary>
/// Succeeds only for exactly one argument, returning a new frame that binds Expression to it; zero
/// arguments, or two or more, give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;}
else
        return KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return EvaluateQuery(env, globals);
}
/// <summary>
/// Reads the bound Expression and matches it to obtain Color. It then applies the funcall function
/// to the Id result of a cached compound and to a ForceType over LongType and Color. If there is no
/// match it returns Compound.nil, not the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ELEMEXP__493 = env.lookupVariable(SymbolCatalog.Expression).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable solIter=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
// Only the first solution of the interleaved stream is adjoined to the environment.
if ((solIter = ResolveHead(ELEMEXP__493, cframe, env, globals))!=KStream.theEmptyStream)
{
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solIter.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v1=env.lookupVariable(SymbolCatalog.FuncallKeyword);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v2= env.lookupVariable(SymbolCatalog.IdKeyword);
// CompoundSlot101 is created on first use and then reused by later calls.
return v1.apply(v2.apply((VbFunctionMap.CompoundSlot101 != null) ? VbFunctionMap.CompoundSlot101 : (VbFunctionMap.CompoundSlot101 = new
        Compound(VbFunctionMap.QbColorFunc, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType)
.apply(env.lookupVariable(SymbolCatalog.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Color).crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil)), null, globals)
;
}
else{
solIter = PairFrame.nil;
    return Compound.nil;
}
}
/// <summary>
/// Tries the direct parameter-list form and interleaves it with a lazily evaluated call-form match.
/// Solutions from both shapes alternate, and the call form is not tried until the stream asks for
/// it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame local = cframe;

Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = null;


left = ResolveHeadArgs(exp, cframe, env, globals);
        // The promise captures exp, the original frame, env and globals as its label-4 state.
        return left.interleave(new GenericPromise(this, 4, exp, local, env, globals));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ResolveChecked(exp, cframe, env, globals);
}
/// <summary>
/// Accepts only expressions headed by the CallType functor and hands on the elements after that
/// functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null)
        return ProcessTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Skips the first element after the functor, requires a second one that is a one-item
/// parameter-list form, and then checks the remaining elements for each frame that match yields.
/// For example, the tail (a (ParamListType c) d) skips a, binds Color to c, and leaves (d) for
/// label 3, while a tail of one element gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    exp = exp.cdr;
else
        return KStream.theEmptyStream;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return ResolveCheckedArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction (this, 3, exp.cdr, env, globals));
else
        return KStream.theEmptyStream;
} 
/// <summary>
/// Starts the walk with the remainder used as both the cursor and the segment start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ProcessSegmentLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the remaining elements through SelectFrame. A singleton result becomes the frame for the
/// next element, a multi-solution result is continued through label 2 with the rest, and an empty
/// result ends the walk through FinishSegment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame v2=cframe;
while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// The cursor advances only after the element is accepted, so the label-2 continuation receives
// just the elements still unchecked.
if(!((solution = SelectFrame(exp.car, v2, env, globals)) == KStream.theEmptyStream))
        {
exp = exp.cdr;
if (solution.isSingletonStream())
        { v2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead();}
else
        return solution.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
}
else
        return FinishSegment(exp, cframe, env, globals);
}
// The loop exits with exp nil, so FinishSegment returns the incoming frame.
return FinishSegment(exp, cframe, env, globals);
}
/// <summary>
/// Accepts any element and returns the frame unchanged, so every element after the parameter list
/// passes the walk.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}
/// <summary>
/// Succeeds only when every element has been consumed; otherwise it gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return cframe;
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Requires the ParamListType functor and passes its items on for a one-item check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCheckedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null)
        return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly one item and binds it to Color in the given frame, returning the extended frame
/// as the single solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Color, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;}
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Uses the same parameter-list check as ResolveCheckedArgs, here for the direct form tried first
/// in ResolveHead.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null)
        return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly one item and binds it to Color, as BindFirstArgument does; any other count gives
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Color, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;}
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Accepts a single argument only and matches it starting from an empty frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame v1 = PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        return FlatmapResults(exp.car, v1, env, globals);
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Each frame from the well-formedness match is extended through label 0 so that it also records
/// the whole expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable left=null;


left = ResolveWfeExpression(exp, cframe, env, globals);
        // The label-0 state holds exp, env and globals, so AddValueBinding receives the full
        // matched expression, not its parts.
        return left.flatmap(new GenericInternalFunction (this, 0, exp, env, globals));
}
/// <summary>
/// Binds OriginalStructure to the expression in the given frame and returns the extended frame as
/// the solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;}
/// <summary>
/// Passes only expressions that wfeCheckExpression accepts, and treats its result as a compound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
        return BindPatternHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Binds Functor to the first element and the remaining elements to Rest; for (f a b), Functor is f
/// and Rest holds a segment over (a b). An empty compound fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
}
else
        return KStream.theEmptyStream;
return BindSegmentRemainder(exp, exp, cframe, env, globals);
}
/// <summary>
/// Wraps the remaining elements in a SegmentAtom ending in nil, so an expression with only a
/// functor gets an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
return cframe;
}
/// <summary>
/// Maps a fresh case-2 closure over the Rest segment to get NewRest. It then evaluates Functor in
/// the optimized environment and applies the resulting value to the NewRest items appended as a
/// list. Each define call's result is forced to all solutions before the next step, and NewRest
/// must be defined first because the second step looks it up.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOutputStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment)
.apply(new StreamClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals)))
.forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval)
.apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize())
.crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals)))
.forceAllSolutions();
// Returns the value bound to Result after the define, not the define call's own return value.
return env.lookupVariable(SymbolCatalog.Result);
}
/// <summary>
/// Accepts exactly one argument and binds it to X in a new frame; any other count gives the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;}
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Applies the EvalDepthFirst function to the bound X as a one-element argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Accepts exactly one argument and binds it to X in a new frame, as BindCollectedItem does for
/// case 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return cframe;}
else
        return KStream.theEmptyStream;
}
/// <summary>
/// Evaluates X against the optimized environment, defines Result to that value and forces all its
/// solutions, then reads Result back.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReducedStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)))
.forceAllSolutions();
return env.lookupVariable(SymbolCatalog.Result);
}
}

}
