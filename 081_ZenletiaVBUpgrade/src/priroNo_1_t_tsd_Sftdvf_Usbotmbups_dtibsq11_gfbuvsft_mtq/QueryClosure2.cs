/*
 * Implements a rewriting closure whose apply method picks one of four match-and-rebuild rules by
 * closureid, each expecting a single segment argument. Each rule's matcher runs through a chain of
 * Run and Bind methods that yields frames binding Import, Head or Rest, or the shared empty stream
 * at the first mismatch. A matched frame is adjoined to the closure's environment, and a builder
 * applies environment functions such as Segment and FilterGlobalUsings to the bound values. When
 * the caller passes CallXOperator, frames are handled through flatmap with
 * GenericInternalFunction, which re-enters call with a numeric label to continue the chain.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {

/// <summary>
/// The inherited env field is the environment that lookups and adjoin work against, both in apply
/// and in the labelled continuations of call.
/// </summary>
[System.Serializable]
public class QueryClosure2
: ClosureAtom
{
/// <summary>
/// Matcher for rule 3: the argument list must hold exactly one element, which must be a non-empty
/// segment starting with an ImportDirective form.
/// </summary>
public Flowable RunQuery(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
// True only when exp is non-nil and its cdr is nil, so (s) passes while () and (s t) both yield
// the empty stream.
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
return RunSexp(exp.car, frame, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable RunSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp is SegmentAtom))
{
return RunSegment(((SegmentAtom)exp).segmentValue() , cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first element is matched against the head pattern, and each frame it produces is passed to
/// label 4 with the remaining elements, which binds them as Rest.
/// </summary>
public Flowable RunSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
if((exp != Compound.nil))
{
return RunFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindWholeSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Rest to the whole remaining list as a segment, so an empty remainder still gives a
/// binding, just an empty segment.
/// </summary>
public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable RunFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor check replaces exp with the form itself when its functor is ImportDirective, or
// gives null, which is treated as a mismatch.
if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ImportDirective)) != null)))
{
return RunFirstMatch(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable RunFirstMatch(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
// The directive must carry exactly one argument; it is bound as Import and then checked by
// JoinMatches.
return JoinMatches(BindSingleValue(exp.car, cframe, env, globals), env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Acts as a guard: it keeps the binding frame only when the SegmentIncludes test on the bound
/// values does not come out false.
/// </summary>
public Flowable JoinMatches(Flowable matchresult, Environment env, Globals globals)
{
Flowable result;
if((!System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
result = null;
// Adjoins the candidate frame so that the Import lookup inside ApplyCrossJoin sees the value just
// bound.
result =  ApplyCrossJoin(env.adjoin( (Frame)matchresult ), globals);
if((!System.Object.ReferenceEquals(result, KStream.theEmptyStream)))
{
// A singleton result is checked directly: Globals.FALSE rejects the match, and any other single
// value keeps the original frame.
if((result.isSingletonStream()))
{
if((!System.Object.ReferenceEquals(result, Globals.FALSE)))
{
result = matchresult;
}
else
{
result = KStream.theEmptyStream;
}
}
else
{
// For a multi-valued result, label 3 keeps the frame for each element that is not FALSE and drops
// the rest.
result = result.flatmap(new GenericInternalFunction(this, 3, matchresult));
}
}
else
{
result = KStream.theEmptyStream;
}
return result;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Applies SegmentIncludes to the arguments Import and ImplicitGlobalUsings, in that order.
/// </summary>
public Flowable ApplyCrossJoin(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.SegmentIncludes).apply(env.lookupVariable(ParserSymbols.Import).crossCons(env.lookupVariable(ParserSymbols.ImplicitGlobalUsings).crossCons(Compound.nil)), null, globals);
}
public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Import, exp));
return cframe;
}

/// <summary>
/// Rule 3's result: Segment applied to FilterGlobalUsings of Rest, so the matched import directive
/// itself is left out.
/// </summary>
public Flowable BuildCrossProduct(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.FilterGlobalUsings).apply(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
}
/// <summary>
/// Matcher for rule 2, with the same shape as rule 3 except that no SegmentIncludes guard is
/// applied to Import.
/// </summary>
public Flowable RunPairs(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
return RunSegmentPair(exp.car, frame, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable RunSegmentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp is SegmentAtom))
{
return RunSegmentList(((SegmentAtom)exp).segmentValue() , cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable RunSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
{
if((exp != Compound.nil))
{
// Label 1 binds the remaining elements as Rest for each frame from the head match.
return RunFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindAllSegments(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindSegmentAll(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable RunFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ImportDirective)) != null)))
{
return BindSingleArg(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one directive argument; the empty stream results from zero or several.
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
cframe = cframe.addBinding(new Binding(ParserSymbols.Import, exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 2's result rebuilds the directive as ImportDirective applied to the value of True() and
/// Import, then follows it with FilterGlobalUsings of Rest.
/// </summary>
public Flowable BuildJoinResult(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ImportDirective).apply(env.lookupVariable(ParserSymbols.True).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Import).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.FilterGlobalUsings).apply(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
}
/// <summary>
/// Matcher for rule 1: the only argument must be a non-empty segment; its first element becomes
/// Head.
/// </summary>
public Flowable RunHead(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
return RunHeadSegment(exp.car, frame, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable RunHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp is SegmentAtom))
{
return BindHead(((SegmentAtom)exp).segmentValue() , cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
{
if((exp != Compound.nil))
{
cframe = cframe.addBinding(new Binding(ParserSymbols.Head, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// For a segment (a b c), Head is a and Rest is the segment (b c).
return BindRest(exp, exp, cframe, env, globals);
}
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Rule 1's result keeps Head unchanged in front and filters only Rest.
/// </summary>
public Flowable RunTail(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Head).crossCons(env.lookupVariable(ParserSymbols.FilterGlobalUsings).apply(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
}
public Flowable CheckEmptyArgs(Compound exp, Environment env, Globals globals)
{
Frame frame = PairFrame.nil;
if(!(((exp == Compound.nil) || !(exp.cdr == Compound.nil)))) {
// Rule 0 matches only a single empty segment and then returns the empty frame, binding nothing.
if((((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty())))
{
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EmptyResult(Environment env, Globals globals)
{
return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
}
/// <summary>
/// Continuation entry point for GenericInternalFunction; state holds the values captured when the
/// function was created, and arg is the current stream element.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch (label)
{
case 5:
{
// The adjoined environment is stored in the static InternalFunction.addjoinresult, which every
// closure shares, before being passed to the builder.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = BuildCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
case 4:
{
result = BindSegmentFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 3:
{
// Returning the empty stream here drops this element from the flatmap, whereas state[0] returns
// the captured frame.
if((!System.Object.ReferenceEquals(arg, Globals.FALSE)))
{
result = (Flowable)state[0];
}
else
{
return KStream.theEmptyStream;
}
break;
}
case 2:
{
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = BuildJoinResult(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
case 1:
{
result = BindAllSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 0:
{
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
result = RunTail(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
}
return result;
}
/// <summary>
/// Selects which of the four rules apply runs; values other than 0 to 3 match nothing.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env reaches the base class; the globals argument is not kept.
/// </summary>
public QueryClosure2(int cid, Environment env, Globals globals)
: base(env)
{
closureid = cid;
}


/// <summary>
/// Non-CallXOperator callers get a result built from only the first matched frame; CallXOperator
/// callers get results for every frame through flatmap.
/// </summary>
public  override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable matchresult = null;

switch (closureid)
{
case 3:
{
matchresult = RunQuery(args, env, globals);
if((!System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
if((!System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator)))
{
result = BuildCrossProduct(env.adjoin((Frame)matchresult.getHead()), globals);
}
else
{
result = matchresult.flatmap(new GenericInternalFunction(this, 5, globals));
}
}
break;
}
case 2:
{
matchresult = RunPairs(args, env, globals);
if((!System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
if((!System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator)))
{
result = BuildJoinResult(env.adjoin((Frame)matchresult.getHead()), globals);
}
else
{
result = matchresult.flatmap(new GenericInternalFunction(this, 2, globals));
}
}
break;
}
case 1:
{
matchresult = RunHead(args, env, globals);
if((!System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
if((!System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator)))
{
result = RunTail(env.adjoin((Frame)matchresult.getHead()), globals);
}
else
{
result = matchresult.flatmap(new GenericInternalFunction(this, 0, globals));
}
}
break;
}
case 0:
{
matchresult = CheckEmptyArgs(args, env, globals);
if((!System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
result = EmptyResult(env.adjoin((Frame)matchresult.getHead()), globals);
}
break;
}
}
// On a failed match, a CallXOperator caller receives the empty stream, a symbol is returned
// unchanged, and any other expression raises OutOfTheLanguageException.
if((System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
{
if((System.Object.ReferenceEquals(exp, ParserSymbols.CallXOperator)))
{
result = KStream.theEmptyStream;
}
else
if((exp is SymbolAtom))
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
/// The copy keeps the same rule number but is bound to the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new QueryClosure2(closureid, env, null);
}


}
}
