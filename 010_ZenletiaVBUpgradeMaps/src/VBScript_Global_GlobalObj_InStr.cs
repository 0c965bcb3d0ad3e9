/*
 * Rewrites a single call expression by trying five argument patterns in a fixed order and building
 * the replacement from functions looked up in the environment. apply checks that exactly one
 * argument was passed and binds it. It then runs the function bound to the executing variable and
 * hands the extended environment to Rewrite. Each pattern is a chain of matcher methods that
 * thread a Frame of bindings and return either KStream.theEmptyStream or a stream of frames; steps
 * that can branch resume through call, which dispatches numbered continuations. Several prebuilt
 * argument lists are cached on theSymbols.xxxxx after first use and shared by later calls.
 */
using System;

using theSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel;
namespace Zenletia.VBUpgrade.Maps
{
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// A ClosureAtom whose matcher and builder steps all take and return Flowable. Failure is signalled
/// by returning the KStream.theEmptyStream instance, and success by a Frame or a stream of frames,
/// so every check below compares against that instance by reference.
/// </summary>
[Serializable]
public class VBScript_Global_GlobalObj_InStr : ClosureAtom {

	public VBScript_Global_GlobalObj_InStr (Environment env)
		: base (env)
	{
	}

	/// <summary>
	/// Entry point: binds the single argument, runs the executing function for its side effect (its
	/// result is discarded), then returns whatever Rewrite builds, which is Compound.nil when no
	/// pattern matches.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals)

	{
	Environment argsEnv = null;
	Flowable matchresult = MatchArguments (args, argsEnv, globals);
	// MatchArguments yields the empty stream for zero or two or more arguments, so any call that
	// does not pass exactly one argument ends here with an exception instead of a rewrite.
	if (matchresult == KStream.theEmptyStream) {
	throw new Exception ("Map out the language");
	};
	// The match result is a single Frame, so its head is adjoined onto the closure's own env;
	// Rewrite later reads the input variable from this extended environment.
	argsEnv = env.adjoin ((Frame)(object)matchresult.getHead ());
	Flowable executing = MUtils.the_sexecuting (theSymbols.xxxx.executingSymbol, argsEnv.lookupVariable (theSymbols.xxxx.executingVariable));
	Compound executingArgs;
	if (theSymbols.xxxxx.executingArgumentsCache != null)
		executingArgs = theSymbols.xxxxx.executingArgumentsCache;
	else {
		// The two-element argument list is built on the first call only and stored in
		// executingArgumentsCache, so every later call reuses the same Compound instance.
		executingArgs = new Compound ((Sexp)theSymbols.xxxxx.executingArgumentHead, new Compound ((Sexp)theSymbols.xxxxx.executingArgumentTail, (Compound)Compound.nil));
		theSymbols.xxxxx.executingArgumentsCache = executingArgs;
	}
	executing.apply (executingArgs, null, globals);
	return Rewrite(argsEnv, globals);
}
/// <summary>
/// Tries MatchFirstCase through MatchFifthCase in that order and builds the result from the first
/// that succeeds, using the head frame of its match stream; later alternative frames are ignored.
/// The first four cases share the same converted and combined prefix and differ only in the second
/// argument given to inner. For example, with input bound to a call with arguments (a, b), the
/// first, second and fourth cases fail on b unless their extra conditions hold, and the third case
/// binds both arguments.
/// </summary>
public Flowable Rewrite(Environment env, Globals globals)
{
// lookupVariable returns a stream, and only its head is used as the expression to match.
Sexp input = env.lookupVariable(theSymbols.xxxx.inputVariable).getHead();
Flowable matchresult = null;
// Every case starts from an empty frame, so bindings from an earlier failed case never leak into a
// later one.
Frame emptyFrame = PairFrame.nil;
if((matchresult=MatchFirstCase(input, emptyFrame, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)(object)matchresult.getHead());
Flowable outer = env.lookupVariable(theSymbols.xxxx.outerFunction);
Flowable middle = env.lookupVariable(theSymbols.xxxx.middleFunction);
Flowable inner = env.lookupVariable(theSymbols.xxxx.innerFunction);
Flowable combine = env.lookupVariable(theSymbols.xxxx.combineFunction);
// converted is convert applied to two arguments: the result of calling context with no arguments,
// and the first argument bound by the matcher.
Flowable converted = env.lookupVariable(theSymbols.xxxx.convertFunction).apply(env.lookupVariable(theSymbols.xxxx.contextFunction).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.firstArgumentVariable).crossCons((Flowable)Compound.nil)), null, globals);
Flowable literal = env.lookupVariable(theSymbols.xxxx.literalFunction);
Compound literalArgs;
// Built once and reused through literalArgumentsCache; the other cases read the same cache, so
// whichever case runs first fills it.
if (theSymbols.xxxxx.literalArgumentsCache != null)
	literalArgs =theSymbols.xxxxx.literalArgumentsCache;
else{
literalArgs = new Compound((Sexp)theSymbols.xxxxx.literalArgument, (Compound)Compound.nil);
theSymbols.xxxxx.literalArgumentsCache = literalArgs; }
// combine receives converted followed by the result of literal, giving a two-element argument
// list.
Flowable combined = combine.apply(converted.crossCons(literal.apply(literalArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
Flowable argument = env.lookupVariable(theSymbols.xxxx.argumentFunction);
Flowable quote = env.lookupVariable(theSymbols.xxxx.quoteFunction);
Compound quoteArgs;
if (theSymbols.xxxxx.quoteArgumentsCache != null)
	quoteArgs =theSymbols.xxxxx.quoteArgumentsCache;
else{
quoteArgs = new Compound((Sexp)theSymbols.xxxxx.quoteArgumentHead, new Compound((Sexp)theSymbols.xxxxx.quoteCharacter, (Compound)Compound.nil));
theSymbols.xxxxx.quoteArgumentsCache = quoteArgs; }
// Nesting from the inside out: inner gets (combined, argument(quote(...))), middle gets (inner's
// result, constantValue), and outer gets middle's result as its only argument.
return outer.apply(middle.apply(inner.apply(combined.crossCons(argument.apply(quote.apply(quoteArgs, null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)theSymbols.xxxxx.constantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
}
else
{
// Reached only when the first case fails; binds the first argument, the whole second argument as
// the third argument variable, and possibly the character variable.
if((matchresult=MatchSecondCase(input, emptyFrame, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)(object)matchresult.getHead());
Flowable outer = env.lookupVariable(theSymbols.xxxx.outerFunction);
Flowable middle = env.lookupVariable(theSymbols.xxxx.middleFunction);
Flowable inner = env.lookupVariable(theSymbols.xxxx.innerFunction);
Flowable combine = env.lookupVariable(theSymbols.xxxx.combineFunction);
Flowable converted = env.lookupVariable(theSymbols.xxxx.convertFunction).apply(env.lookupVariable(theSymbols.xxxx.contextFunction).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.firstArgumentVariable).crossCons((Flowable)Compound.nil)), null, globals);
Flowable literal = env.lookupVariable(theSymbols.xxxx.literalFunction);
Compound literalArgs;
if (theSymbols.xxxxx.literalArgumentsCache != null)
	literalArgs =theSymbols.xxxxx.literalArgumentsCache;
else{
literalArgs = new Compound((Sexp)theSymbols.xxxxx.literalArgument, (Compound)Compound.nil);
theSymbols.xxxxx.literalArgumentsCache = literalArgs; }
// Same shape as the first case, except that inner's second argument is argument applied to the
// bound third argument variable instead of to a quoted value.
return outer.apply(middle.apply(inner.apply(combine.apply(converted.crossCons(literal.apply(literalArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.argumentFunction).apply(env.lookupVariable(theSymbols.xxxx.thirdArgumentVariable).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)theSymbols.xxxxx.constantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
}
else
{
// Binds the first two call arguments as they are, with no check on their content.
if((matchresult=MatchThirdCase(input, emptyFrame, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)(object)matchresult.getHead());
Flowable outer = env.lookupVariable(theSymbols.xxxx.outerFunction);
Flowable middle = env.lookupVariable(theSymbols.xxxx.middleFunction);
Flowable inner = env.lookupVariable(theSymbols.xxxx.innerFunction);
Flowable combine = env.lookupVariable(theSymbols.xxxx.combineFunction);
Flowable converted = env.lookupVariable(theSymbols.xxxx.convertFunction).apply(env.lookupVariable(theSymbols.xxxx.contextFunction).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.firstArgumentVariable).crossCons((Flowable)Compound.nil)), null, globals);
Flowable literal = env.lookupVariable(theSymbols.xxxx.literalFunction);
Compound literalArgs;
if (theSymbols.xxxxx.literalArgumentsCache != null)
	literalArgs =theSymbols.xxxxx.literalArgumentsCache;
else{
literalArgs = new Compound((Sexp)theSymbols.xxxxx.literalArgument, (Compound)Compound.nil);
theSymbols.xxxxx.literalArgumentsCache = literalArgs; }
// Here inner's second argument is convert applied to a fresh context() result and the second
// argument, mirroring how converted is built from the first argument.
return outer.apply(middle.apply(inner.apply(combine.apply(converted.crossCons(literal.apply(literalArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.convertFunction).apply(env.lookupVariable(theSymbols.xxxx.contextFunction).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.secondArgumentVariable).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)theSymbols.xxxxx.constantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
}
else
{
// Like the third case, but it also accepts one optional marker, constant or typed element after
// the second argument.
if((matchresult=MatchFourthCase(input, emptyFrame, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)(object)matchresult.getHead());
Flowable outer = env.lookupVariable(theSymbols.xxxx.outerFunction);
Flowable middle = env.lookupVariable(theSymbols.xxxx.middleFunction);
Flowable inner = env.lookupVariable(theSymbols.xxxx.innerFunction);
Flowable combine = env.lookupVariable(theSymbols.xxxx.combineFunction);
Flowable converted = env.lookupVariable(theSymbols.xxxx.convertFunction).apply(env.lookupVariable(theSymbols.xxxx.contextFunction).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.firstArgumentVariable).crossCons((Flowable)Compound.nil)), null, globals);
Flowable literal = env.lookupVariable(theSymbols.xxxx.literalFunction);
Compound literalArgs;
if (theSymbols.xxxxx.literalArgumentsCache != null)
	literalArgs =theSymbols.xxxxx.literalArgumentsCache;
else{
literalArgs = new Compound((Sexp)theSymbols.xxxxx.literalArgument, (Compound)Compound.nil);
theSymbols.xxxxx.literalArgumentsCache = literalArgs; }
// inner's second argument is length applied to the second argument; any optional element that
// matched contributes nothing to the output.
return outer.apply(middle.apply(inner.apply(combine.apply(converted.crossCons(literal.apply(literalArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.lengthFunction).apply(env.lookupVariable(theSymbols.xxxx.secondArgumentVariable).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)theSymbols.xxxxx.constantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
}
else
{
// The catch-all for any expression that passes the call functor check; it binds the whole argument
// list as one segment.
if((matchresult=MatchFifthCase(input, emptyFrame, env, globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)(object)matchresult.getHead());
Flowable list = env.lookupVariable(theSymbols.xxxx.listFunction);
Flowable literal = env.lookupVariable(theSymbols.xxxx.literalFunction);
Compound listArgs;
if (theSymbols.xxxxx.listArgumentsCache != null)
	listArgs =theSymbols.xxxxx.listArgumentsCache;
else{
listArgs = new Compound((Sexp)theSymbols.xxxxx.listArgument, (Compound)Compound.nil);
theSymbols.xxxxx.listArgumentsCache = listArgs; }
// literal is applied to the cached list argument, giving the first element of the final list.
Flowable listed = literal.apply(listArgs, null, globals);
Flowable append = env.lookupVariable(theSymbols.xxxx.appendFunction);
Flowable symbol = env.lookupVariable(theSymbols.xxxx.symbolFunction);
Compound symbolArgs;
if (theSymbols.xxxxx.symbolArgumentsCache != null)
	symbolArgs =theSymbols.xxxxx.symbolArgumentsCache;
else{
symbolArgs = new Compound((Sexp)theSymbols.xxxxx.symbolArgument, (Compound)Compound.nil);
theSymbols.xxxxx.symbolArgumentsCache = symbolArgs; }
// append receives the symbol result and the rest-arguments segment, and its result is spliced
// through crossAppend after listed, so list receives listed followed by those elements.
return list.apply(listed.crossCons(append.apply(symbol.apply(symbolArgs, null, globals).crossCons(env.lookupVariable(theSymbols.xxxx.restArgumentsVariable).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
}
else
{
// Returned when the input passes none of the five patterns, for example when the functor check
// fails.
return Compound.nil;
}
}
}
}
}
}
/// <summary>
/// wfeFunctorCheckExpression returns non-null when the expression passes the check against
/// callFunctor, and its result is then used as a Compound whose cdr is the argument list.
/// </summary>
public Flowable MatchFifthCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.callFunctor))!=null)
{
return MatchFifthCaseArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchFifthCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindRestArguments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Never fails: the whole remaining argument list, including an empty one, is bound as a single
/// SegmentAtom, so the fifth case matches any call that passes the functor check.
/// </summary>
public Flowable BindRestArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.restArgumentsVariable,(Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
return cframe;
}
public Flowable MatchFourthCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.callFunctor))!=null)
{
return MatchFourthCaseArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Requires at least two arguments; with fewer, the first missing one returns the empty stream.
/// </summary>
public Flowable MatchFourthCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.firstArgumentVariable,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(exp != Compound.nil)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.secondArgumentVariable,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchFourthCaseOptional(exp, cframe, env, globals);
}
/// <summary>
/// The element after the second argument is optional: when present and it matches, two branches are
/// produced; when the list is already empty, only the rest check runs.
/// </summary>
public Flowable MatchFourthCaseOptional(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil)
{
return MatchFourthCaseRest(exp, cframe, env, globals);
}
Flowable optional = MatchFourthCaseOptionalElement(exp.car, cframe, env, globals);
if(optional != KStream.theEmptyStream)
{
// The first branch consumes the optional element and resumes at its cdr through continuation 13;
// the second, interleaved branch keeps exp whole, so that element must instead pass the rest check
// as an empty call.
return optional.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, env, globals})).interleave((Forzable)(object)MatchFourthCaseRest(exp, cframe, env, globals));
}
// When the element is not an optional value, it is left for the rest check, which accepts only
// empty calls.
return MatchFourthCaseRest(exp, cframe, env, globals);
}
public Flowable MatchFourthCaseOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchOptionalValue(exp, cframe, env, globals);
}
public Flowable MatchFourthCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchFourthCaseSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the remaining arguments, each of which must be an emptyCallFunctor call with no arguments.
/// Single-frame matches are followed in the loop, while a multi-frame match hands the rest of the
/// list to continuation 12 for each frame. On success it returns cframe, the frame the walk started
/// with.
/// </summary>
public Flowable MatchFourthCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable elementMatch = null;
Frame current = cframe;
while(exp != Compound.nil)
{
if((elementMatch=MatchFourthCaseElement(exp.car, current, env, globals))==KStream.theEmptyStream)
{
// exp is not nil at this point, so MatchFourthCaseEnd always returns the empty stream; a single
// bad element rejects the whole case.
return MatchFourthCaseEnd(exp, cframe, env, globals);
}
exp=exp.cdr;
if(elementMatch.isSingletonStream())
{
current=(Frame)(object)elementMatch.getHead();
}
else
{
// exp was already advanced past the matched element, so the continuation resumes with the next
// one.
return elementMatch.flatmap(new GenericInternalFunction(this, 12, new object[]{exp, iseg, env, globals}));
}
}
return MatchFourthCaseEnd(exp, cframe, env, globals);
}
public Flowable MatchFourthCaseElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchFourthCaseCall(exp, cframe, env, globals);
}
public Flowable MatchFourthCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchFourthCaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.emptyCallFunctor))!=null)
{
return MatchFourthCaseCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Accepts the call only if it has no arguments; a call with any argument fails the element.
/// </summary>
public Flowable MatchFourthCaseCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
/// <summary>
/// Tries four alternatives from the same starting frame: the marker value first, then through the
/// promise chain 11, 10 and 9 the constant value and the two typed calls. interleave merges their
/// successes into one stream.
/// </summary>
public Flowable MatchOptionalValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame startFrame = cframe;
Flowable markerMatch = MatchMarkerValue(exp, cframe, env, globals);
return markerMatch.interleave(new GenericPromise(this, 11, new object[] {exp, startFrame, env, globals}));
}
public Flowable MatchSecondTypedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchFirstTypedCall(exp, cframe, env, globals);
}
public Flowable MatchFirstTypedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchSecondTypedCall(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds with the frame unchanged only when the expression equals constantValue by equalp;
/// nothing is bound.
/// </summary>
public Flowable MatchConstantValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(!exp.equalp((Sexp)theSymbols.xxxxx.constantValue))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchMarkerValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(!exp.equalp((Sexp)theSymbols.xxxxx.markerValue))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchFirstTypedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.typedFunctor))!=null)
{
return MatchFirstTypedCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for exactly one argument that equals firstTypeMarker; zero arguments, two or more,
/// or a different value fail.
/// </summary>
public Flowable MatchFirstTypedCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil ||exp.cdr != Compound.nil||!exp.car.equalp((Sexp)theSymbols.xxxxx.firstTypeMarker))) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchSecondTypedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.typedFunctor))!=null)
{
return MatchSecondTypedCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Same rule as MatchFirstTypedCallArguments, with secondTypeMarker in place of firstTypeMarker.
/// </summary>
public Flowable MatchSecondTypedCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil ||exp.cdr != Compound.nil||!exp.car.equalp((Sexp)theSymbols.xxxxx.secondTypeMarker))) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchThirdCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.callFunctor))!=null)
{
return MatchThirdCaseArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the first two arguments without checking them, then requires every remaining argument to
/// be an empty call.
/// </summary>
public Flowable MatchThirdCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.firstArgumentVariable,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(exp != Compound.nil)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.secondArgumentVariable,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchThirdCaseSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same walk as MatchFourthCaseSegment, resuming through continuation 8 when an element yields more
/// than one frame.
/// </summary>
public Flowable MatchThirdCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable elementMatch = null;
Frame current = cframe;
while(exp != Compound.nil)
{
if((elementMatch=MatchThirdCaseElement(exp.car, current, env, globals))==KStream.theEmptyStream)
{
return MatchThirdCaseEnd(exp, cframe, env, globals);
}
exp=exp.cdr;
if(elementMatch.isSingletonStream())
{
current=(Frame)(object)elementMatch.getHead();
}
else
{
return elementMatch.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
}
}
return MatchThirdCaseEnd(exp, cframe, env, globals);
}
public Flowable MatchThirdCaseElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchThirdCaseCall(exp, cframe, env, globals);
}
public Flowable MatchThirdCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchThirdCaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.emptyCallFunctor))!=null)
{
return MatchThirdCaseCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchThirdCaseCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.callFunctor))!=null)
{
return MatchSecondCaseArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first argument is bound as it is. The second must pass MatchSecondArgument, and every frame
/// it yields continues through continuation 7 with the arguments after it. A call with only one
/// argument fails.
/// </summary>
public Flowable MatchSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.firstArgumentVariable,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(exp != Compound.nil)
{
Flowable secondMatch = MatchSecondArgument(exp.car, cframe, env, globals);
return secondMatch.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
}
return KStream.theEmptyStream;
}
public Flowable MatchSecondCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchSecondCaseSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same walk as the other segment matchers, resuming through continuation 6.
/// </summary>
public Flowable MatchSecondCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable elementMatch = null;
Frame current = cframe;
while(exp != Compound.nil)
{
if((elementMatch=MatchSecondCaseElement(exp.car, current, env, globals))==KStream.theEmptyStream)
{
return MatchSecondCaseEnd(exp, cframe, env, globals);
}
exp=exp.cdr;
if(elementMatch.isSingletonStream())
{
current=(Frame)(object)elementMatch.getHead();
}
else
{
return elementMatch.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
}
}
return MatchSecondCaseEnd(exp, cframe, env, globals);
}
public Flowable MatchSecondCaseElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchSecondCaseCall(exp, cframe, env, globals);
}
public Flowable MatchSecondCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchSecondCaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.emptyCallFunctor))!=null)
{
return MatchSecondCaseCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchSecondCaseCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
/// <summary>
/// Each frame produced by the character or escaped-quote check goes to continuation 5, which binds
/// the original second argument expression as the third argument variable.
/// </summary>
public Flowable MatchSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable characterMatch = MatchCharacterOrEscapedQuote(exp, cframe, env, globals);
return characterMatch.flatmap(new GenericInternalFunction(this, 5, new object[]{exp, env, globals}));
}
public Flowable BindThirdArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.thirdArgumentVariable,(Flowable)exp));
return cframe;
}
/// <summary>
/// Two alternatives from the same frame: a one-character string, which binds the character
/// variable, and, through delayed promise 4, a two-character escaped-quote string, which binds
/// nothing.
/// </summary>
public Flowable MatchCharacterOrEscapedQuote(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame startFrame = cframe;
Flowable characterMatch = MatchSingleCharacterString(exp, cframe, env, globals);
return characterMatch.interleave(new GenericPromise(this, 4, new object[] {exp, startFrame, env, globals}));
}
public Flowable MatchEscapedQuote(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchEscapedQuoteString(exp, cframe, env, globals);
}
public Flowable MatchEscapedQuoteString(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(exp is StringAtom)
{
return MatchEscapedQuoteCharacters(((StringAtom)exp).toCharList(),cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for a character list of length 2 in which both characters equal escapedCharacter;
/// any other length fails at once.
/// </summary>
public Flowable MatchEscapedQuoteCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp.Length() == 2)
{
if(!exp.car.equalp((Sexp)theSymbols.xxxxx.escapedCharacter))
{
return KStream.theEmptyStream;
}
exp = exp.cdr;
if(!exp.car.equalp((Sexp)theSymbols.xxxxx.escapedCharacter))
{
return KStream.theEmptyStream;
}
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchSingleCharacterString(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(exp is StringAtom)
{
return MatchSingleCharacter(((StringAtom)exp).toCharList(),cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds for a list of exactly one character and binds it to the character variable. For
/// example, a one-character string binds that character; an empty string gives nil and a
/// two-character string has a non-nil cdr, so both fail.
/// </summary>
public Flowable MatchSingleCharacter(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil ||exp.cdr != Compound.nil))
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.characterVariable,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.callFunctor))!=null)
{
return MatchFirstCaseArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first argument is bound and then checked by the guard before the second argument is
/// examined. Frames that pass continue through continuation 3.
/// </summary>
public Flowable MatchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
Flowable guarded = FilterByGuard(BindFirstArgument(exp.car, cframe, env, globals), env, globals);
return guarded.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
}
return KStream.theEmptyStream;
}
/// <summary>
/// The second argument must be a one-character string equal to quoteCharacter. Matching frames go
/// to continuation 2, which checks the remaining arguments as empty calls.
/// </summary>
public Flowable MatchFirstCaseSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil)
{
Flowable quoteMatch = MatchQuoteString(exp.car, cframe, env, globals);
return quoteMatch.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
}
return KStream.theEmptyStream;
}
public Flowable MatchFirstCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchFirstCaseSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same walk as the other segment matchers, resuming through continuation 1.
/// </summary>
public Flowable MatchFirstCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable elementMatch = null;
Frame current = cframe;
while(exp != Compound.nil)
{
if((elementMatch=MatchFirstCaseElement(exp.car, current, env, globals))==KStream.theEmptyStream)
{
return MatchFirstCaseEnd(exp, cframe, env, globals);
}
exp=exp.cdr;
if(elementMatch.isSingletonStream())
{
current=(Frame)(object)elementMatch.getHead();
}
else
{
return elementMatch.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, iseg, env, globals}));
}
}
return MatchFirstCaseEnd(exp, cframe, env, globals);
}
public Flowable MatchFirstCaseElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchFirstCaseCall(exp, cframe, env, globals);
}
public Flowable MatchFirstCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchFirstCaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)theSymbols.xxxx.emptyCallFunctor))!=null)
{
return MatchFirstCaseCallArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchFirstCaseCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp == Compound.nil) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
public Flowable MatchQuoteString(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(exp is StringAtom)
{
return MatchQuoteCharacters(((StringAtom)exp).toCharList(),cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Passes the frame through unchanged only for a one-element character list whose character equals
/// quoteCharacter.
/// </summary>
public Flowable MatchQuoteCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil ||exp.cdr != Compound.nil||!exp.car.equalp((Sexp)theSymbols.xxxxx.quoteCharacter))) 
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}			
}
/// <summary>
/// Keeps a match only when the guard allows it. An empty guard stream rejects the match. A single
/// value rejects it only when it is Globals.FALSE. A multi-valued guard is mapped by continuation
/// 0, which yields the match once for each value that is not FALSE.
/// </summary>
public Flowable FilterByGuard(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult == KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
// The guard is read in an environment extended with the candidate bindings, so it can see the
// first argument bound just before.
Flowable guardResult=EvaluateGuard(env.adjoin((Frame)(object)matchresult), globals);
if(guardResult != KStream.theEmptyStream)
{
if(guardResult.isSingletonStream())
{
if(guardResult != Globals.FALSE)
{
guardResult=matchresult;
}
else
{
guardResult=KStream.theEmptyStream;
}
}
else
{
guardResult=guardResult.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
}
}
return guardResult;
}
/// <summary>
/// The guard's value is whatever the environment holds for guardVariable; no further evaluation
/// happens here.
/// </summary>
public Flowable EvaluateGuard(Environment env, Globals globals)
{
return env.lookupVariable(theSymbols.xxxx.guardVariable);
}
public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe=cframe.addBinding(new Binding(theSymbols.xxxx.firstArgumentVariable,(Flowable)exp));
return cframe;
}
/// <summary>
/// Returns a fresh frame binding the input variable only when the argument list has exactly one
/// element; the env parameter is not used.
/// </summary>
public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
{
Frame argsFrame = PairFrame.nil;
if(!(exp == Compound.nil ||exp.cdr != Compound.nil))
{
argsFrame=argsFrame.addBinding(new Binding(theSymbols.xxxx.inputVariable,(Flowable)exp.car));
return argsFrame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Resumes matching for the GenericInternalFunction and GenericPromise objects created above. label
/// selects the continuation, and state holds the values captured when it was created. For flatmap
/// continuations arg is the next frame; the promise labels 4, 9, 10 and 11 take their frame from
/// state[1] and ignore arg.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch (label)
{
// Called after an optional element matched: state[0] still starts with that element, so its cdr is
// checked with the frame that the match produced.
case 13:
result = MatchFourthCaseRest(((Compound)state[0]).cdr, (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 12:
result = MatchFourthCaseSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
break;
case 11:
// Chains the optional-value alternatives lazily: the constant value now, then promise 10 (first
// typed value) and promise 9 (second typed value), each starting from the same frame.
result = MatchConstantValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] {state[0], state[1], state[2], state[3]}));
break;
case 10:
result = MatchFirstTypedValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new object[] {state[0], state[1], state[2], state[3]}));
break;
case 9:
result = MatchSecondTypedValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 8:
result = MatchThirdCaseSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
break;
case 7:
result = MatchSecondCaseRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 6:
result = MatchSecondCaseSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
break;
case 5:
result = BindThirdArgument((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
// Delayed second alternative of MatchCharacterOrEscapedQuote, run from the frame that was current
// before the single-character check.
result = MatchEscapedQuote((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 3:
result = MatchFirstCaseSecondArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 2:
result = MatchFirstCaseRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
result = MatchFirstCaseSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
break;
case 0:
if(arg != Globals.FALSE)
{
result = (Flowable)state[0];
}
else
{
return KStream.theEmptyStream;
}
break;
}
return result;
}
}
}
