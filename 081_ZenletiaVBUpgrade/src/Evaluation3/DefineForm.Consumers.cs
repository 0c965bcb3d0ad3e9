/*
 * Builds the call expression that a define form turns into, starting from the functor reference
 * held in the environment under NewFunctorReference. Evaluate2 first may run UpdateAssertedFacts,
 * and then EvaluateAndRetrieve either returns the MapCall result or falls through to
 * EvaluateDefinitions. EvaluateDefinitions resolves the reference through EvaluateQuery and
 * EvaluateRule, which match against a frame that starts empty and bind results with adjoin. It
 * then picks a call keyword and wraps the reference and arguments in it. EvaluateConditional and
 * TrySatisfyCondition test a type expression through a chain of Consume methods that each return a
 * frame on success or the empty stream on failure.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Evaluation3 {
public partial class DefineForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Forces UpdateAssertedFacts only when NewFunctorReference is not IsEqual to FunctionRef and
/// GenerateCsharp is non-FALSE. In every other case the condition yields TRUE and no facts step
/// runs. All solutions are forced before EvaluateAndRetrieve, so the call expression is built after
/// any fact update.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
(env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.lookupVariable(WellKnownSymbols.GenerateCsharp).getHead() == Globals.FALSE ? Globals.TRUE : UpdateAssertedFacts(env,globals)).forceAllSolutions();
return EvaluateAndRetrieve(env,globals);
}//Evaluate2
/// <summary>
/// Returns the MapCall result for NewFunctorReference when it is not null, and builds a new call
/// through EvaluateDefinitions otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndRetrieve(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A child environment keeps Temp and the variables defined later out of the caller's scope.
env = new Environment(env);
env.setVariable(WellKnownSymbols.Temp, env.lookupVariable(WellKnownSymbols.MapCall).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(Compound.nil), null, globals)).forceAllSolutions();
// IsNull giving FALSE means MapCall produced something, and that value is returned as is.
return env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.Temp) : EvaluateDefinitions(env,globals);
}//EvaluateAndRetrieve
/// <summary>
/// Defines DefPropCut and AddGetValue as FALSE before the query step. TargetFunctor becomes
/// CallKeyword when IsStatement is not an empty segment. Otherwise it becomes FuncallKeyword when
/// DefPropCut is FALSE and ValInArrayKeyword if DefPropCut has been set to something else.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Sexp)env.defineVariable(WellKnownSymbols.DefPropCut, Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.AddGetValue, Globals.FALSE)).forceAllSolutions();
// Without parameters the reference is used unchanged, and with parameters EvaluateQuery resolves
// it first.
env.setVariable(WellKnownSymbols.DefinitiveFunctorReference, env.lookupVariable(WellKnownSymbols.HasParams).getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.NewFunctorReference) : EvaluateQuery(env,globals)).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.TargetFunctor, env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.IsStatement).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.CallKeyword) : env.lookupVariable(WellKnownSymbols.DefPropCut).getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.FuncallKeyword) : env.lookupVariable(WellKnownSymbols.ValInArrayKeyword))).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.ConvertedFunctorReference, env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.DefinitiveFunctorReference).crossCons(Compound.nil), null, globals))).forceAllSolutions();
// Starts as TRUE so that forcing it later is harmless when no GetValue wrapping happens.
Flowable getValueResult = Globals.TRUE;
if (env.lookupVariable(WellKnownSymbols.AddGetValue).getHead() != Globals.FALSE) {
// Builds the constant argument compound once and caches it in VbNameTable for later calls.
if (VbNameTable.PlaceholderCompound03 == null) {
VbNameTable.PlaceholderCompound03 = new Compound(VbNameTable.GetItemName, Compound.nil);
}
// Rewrites the converted reference as a DotKeyword of itself and the IdKeyword of the GetItemName
// compound.
getValueResult = env.setVariable(WellKnownSymbols.ConvertedFunctorReference, env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ConvertedFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound03, null, globals).crossCons(Compound.nil)), null, globals));
}
getValueResult.forceAllSolutions();
// FALSE under GenerateCsharp, and FALSE when the definitive reference differs from FunctionRef.
// Otherwise it is the IsEqual test of IsBang against a segment holding one Bang.
Flowable useBang = env.lookupVariable(WellKnownSymbols.GenerateCsharp).getHead() != Globals.FALSE ? Globals.FALSE : env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.DefinitiveFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.IsBang).crossCons(env.lookupVariable(WellKnownSymbols.Segment).apply(env.lookupVariable(WellKnownSymbols.Bang).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
// The usual path applies TargetFunctor to the converted reference followed by the elements of the
// ForceArgTypes result, spliced in by crossAppend. The bang path applies BangKeyword to the
// converted reference and the ResArrow of the first element of Exps.
return useBang.getHead() == Globals.FALSE ? env.lookupVariable(WellKnownSymbols.TargetFunctor).apply(env.lookupVariable(WellKnownSymbols.ConvertedFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(WellKnownSymbols.BangKeyword).apply(env.lookupVariable(WellKnownSymbols.ConvertedFunctorReference).crossCons(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.SegmentFirst).apply(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}//EvaluateDefinitions
/// <summary>
/// Tries DispatchSequenceForm on the head of NewFunctorReference, and a match continues into
/// EvaluateRule with the matched frame adjoined. If there is no match, BindFrame binds XSymbol to
/// that head, so the head itself is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Sexp sexpAtom1 = env.lookupVariable(WellKnownSymbols.NewFunctorReference).getHead();
Flowable pairing1 = null;


// Every match starts from an empty frame, so bindings come only from this expression.
Frame frame1 = PairFrame.nil;
if ((pairing1 = DispatchSequenceForm(sexpAtom1, frame1, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)pairing1.getHead());
return EvaluateRule(env,globals);
}
if ((pairing1 = BindFrame(sexpAtom1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)pairing1.getHead());
return env.lookupVariable(WellKnownSymbols.XSymbol);
}
// Reached only if both DispatchSequenceForm and BindFrame give the empty stream.
throw new OutOfTheLanguageException(VbNameTable.MatchCaseName);
}//EvaluateQuery
/// <summary>
/// Adds one binding of XSymbol to the given expression. It returns the extended frame, which counts
/// as a successful match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrame(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, expr));
return cframe;
}//BindFrame
/// <summary>
/// Gets the type of LeftSide from the symbol table and matches it with EvaluateAndFlatMap. If
/// nothing matches, NewFunctorReference is returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Sexp sexpAtom2 = MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.LeftSide).crossCons(Compound.nil), null, globals).getHead();
Flowable pairing2 = null;


Frame frame2 = PairFrame.nil;
if ((pairing2 = EvaluateAndFlatMap(sexpAtom2, frame2, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)pairing2.getHead());
// Builds the key from the complete name of AType, DotSeparator and DefPropName, then looks it up
// in PropertiesTable with Gethash and tests the result with IsNull. The IsNull stream is
// flatmapped through continuation 34. A FALSE head, meaning the property was found, leads to
// ResolveAndForceSolutions, and any other head returns NewFunctorReference.
return env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Gethash).apply(env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteName, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.AType).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.DotSeparator.crossCons(env.lookupVariable(WellKnownSymbols.DefPropName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 34, new object[] { env, globals })).getHead() == Globals.FALSE ? ResolveAndForceSolutions(env,globals) : env.lookupVariable(WellKnownSymbols.NewFunctorReference);
}
// The empty PairFrame is adjoined so both paths run with the same environment shape.
pairing2 = PairFrame.nil;
env = env.adjoin((Frame)pairing2.getHead());
return env.lookupVariable(WellKnownSymbols.NewFunctorReference);
}//EvaluateRule
/// <summary>
/// Rejects a symbolic argument with an exception. A non-FALSE constant is returned as it is, and
/// FALSE runs TrySatisfyCondition through continuation 33.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new UnknownErrorException("Condition not reducible to constant");
}
return arg == Globals.FALSE ? TrySatisfyCondition(env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 33, new object[] { env, globals })) : arg;
}//EvaluateConditional
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySatisfyCondition(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Checks the symbol table type of NewFunctorReference.
Sexp sexpAtom3 = MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.NewFunctorReference).crossCons(Compound.nil), null, globals).getHead();
Flowable pairing3 = null;


Frame frame3 = PairFrame.nil;
// Only success or failure matters here, turned into TRUE or FALSE; the frame from the match is
// dropped.
return (pairing3 = ConsumeExpression(sexpAtom3, frame3, env, globals)) == KStream.theEmptyStream ? Globals.FALSE : Globals.TRUE;
}//TrySatisfyCondition
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeExpression(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Continues only if the expression has AmpFunType as functor, passing its argument list on.
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null ? ConsumeExpressionTail(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream;
}//ConsumeExpression
/// <summary>
/// Requires exactly two arguments and ignores the first. For example, with args (a b) the list
/// after the first is (b), so b is checked. With (a) nothing remains, and with (a b c) more than
/// one remains; both give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeExpressionTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Compound.nil) {
return KStream.theEmptyStream;
}
exp = exp.cdr;
return exp == Compound.nil || exp.cdr != Compound.nil ? KStream.theEmptyStream : ConsumeSegment(exp.car,cframe,env,globals);
}//ConsumeExpressionTail
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Anything other than a SegmentAtom fails; a segment is checked element by element.
return exp is SegmentAtom ? ConsumeSegmentBody(((SegmentAtom)exp).segmentValue(),cframe,env,globals) : KStream.theEmptyStream;
}//ConsumeSegment
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeSegmentBody(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The full list is passed twice, once as the cursor and once kept whole for continuation 32.
return ConsumeAllSegments(exp,exp,cframe,env,globals);
}//ConsumeSegmentBody
/// <summary>
/// Walks the segment elements with a running frame. The first element that fails ends the walk with
/// the empty stream, because FinishSegments sees a non-nil rest. A stream with more than one frame
/// hands the remaining elements to continuation 32 through flatmap. An empty segment succeeds at
/// once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeAllSegments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable pairing4 = null;
Frame tempFrame_1= cframe;
while(exp != Compound.nil){
// A failing element leaves exp non-nil, so FinishSegments returns the empty stream.
if((pairing4 = ConsumeSingleSegment(exp.car,tempFrame_1,env,globals)) == KStream.theEmptyStream) {
return FinishSegments(exp,cframe,env,globals);
} else {
exp = exp.cdr;
// A single frame is carried on in the loop, avoiding a flatmap for the common case.
if(pairing4.isSingletonStream()){
tempFrame_1 = (Frame)pairing4.getHead();
}else{
return pairing4.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 32, new object[] { exp, iseg, env, globals }));
}
}
}
// The loop ended with exp at nil, so this returns the input frame.
return FinishSegments(exp,cframe,env,globals);

}//ConsumeAllSegments
/// <summary>
/// Inverts ConsumeFunctor: an element that matches the AmpArg pattern fails, and any other element
/// passes with the frame unchanged. A segment therefore succeeds only if none of its elements
/// matches.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeSingleSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (ConsumeFunctor(exp,cframe,env,globals) != KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
return cframe;
}//ConsumeSingleSegment
/// <summary>
/// Succeeds with the frame only when every element was consumed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}//FinishSegments
/// <summary>
/// Continues only if the expression has AmpArg as functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeFunctor(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpArg)) != null ? ConsumeFunctorArguments(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream;
}//ConsumeFunctor
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeFunctorArguments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// At least one argument is needed, and its EvaluateWithFrame result must be the empty stream for
// the match to go on.
if (exp == Compound.nil || EvaluateWithFrame(exp.car,cframe,env,globals) != KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
exp = exp.cdr;
// The rest of the arguments are passed on both as the cursor and as the list kept for continuation
// 31.
return ConsumeAllArguments(exp,exp,cframe,env,globals);
}//ConsumeFunctorArguments
/// <summary>
/// Has the same loop shape as ConsumeAllSegments, but with PassFrame as the per-element step, so
/// every element is accepted and the frame carries through. It returns the input frame at the end.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeAllArguments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable pairing5 = null;
Frame tempFrame_2= cframe;
while(exp != Compound.nil){
if((pairing5 = PassFrame(exp.car,tempFrame_2,env,globals)) == KStream.theEmptyStream) {
return FinishArguments(exp,cframe,env,globals);
} else {
exp = exp.cdr;
if(pairing5.isSingletonStream()){
tempFrame_2 = (Frame)pairing5.getHead();
}else{
// A stream with more than one frame hands the remaining arguments to continuation 31.
return pairing5.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 31, new object[] { exp, iseg, env, globals }));
}
}
}
return FinishArguments(exp,cframe,env,globals);

}//ConsumeAllArguments
/// <summary>
/// Accepts any argument and returns the frame unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe;
}//PassFrame
/// <summary>
/// Succeeds with the frame only when no arguments remain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArguments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}//FinishArguments
}//DefineForm
}
