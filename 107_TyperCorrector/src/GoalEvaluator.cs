/*
 * Pattern-matching steps for a Kablok matcher. Each method takes an expression and a binding frame
 * and returns one of three things: an extended frame for a single success, KStream.theEmptyStream
 * for no match, or a lazy stream of frames built with interleave, flatmap or a promise. Entry
 * methods first test the functor with WfeHelper.wfeFunctorCheckExpression, then pass the argument
 * list to a helper that binds SymbolCatalog names such as Args, S, SymbName and T. Frames grow
 * through addBinding and are reassigned, so later steps see earlier bindings, and
 * MatchBoundSegment depends on an S binding made before it runs. ExpandMatchResults then filters a
 * found frame through the function bound to MatchesPropertyPart.
 */
using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using System.Collections;using System;using System.IO;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace TyperCorrector {
public partial class GoalEvaluator:ClosureAtom {public Flowable MatchRepeatedInterleaved(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Flowable typedMatch;bool isEmpty=(object)Compound.nil==(object)exp;if(isEmpty){return MatchLastElement(new Compound(Globals.FALSE,exp),cframe,env,globals);}
// When the head has type TrLang, Body is bound to it and two alternatives are interleaved. The
// first is (TRUE . rest), which succeeds only if the head was the sole element, giving Body=x and
// IsBody=TRUE for (x). The second wraps the whole non-empty list, so its cdr is not nil and
// MatchLastElement gives the empty stream for it. An empty input, handled above, yields
// IsBody=FALSE.
typedMatch=MatchTypedBinding(exp.car,cframe,env,globals);isEmpty=(object)typedMatch==(object)KStream.theEmptyStream;if(!isEmpty){return MatchLastElement(new Compound(Globals.TRUE,exp.cdr),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)typedMatch,env,globals).interleave((Forzable)MatchLastElement(new Compound(Globals.FALSE,exp),cframe,env,globals));}
else{return MatchLastElement(new Compound(Globals.FALSE,exp),cframe,env,globals);}
}
/// <summary>
/// Succeeds only when AMHelper.isType reports exp as TrLang in env, returning the input frame plus
/// Body bound to exp.
/// </summary>
public Flowable MatchTypedBinding(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(AMHelper.isType(SymbolCatalog.TrLang,exp,env,globals)){cframe=cframe.addBinding(new Binding(SymbolCatalog.Body,exp));} else {return KStream.theEmptyStream;} 
// MatchLastElement accepts a list of exactly one element and binds IsBody to it, while nil or
// longer lists give the empty stream. Callers pass (TRUE . rest) or (FALSE . list), so the flag is
// bound only when nothing follows it.
return cframe;}public Flowable MatchLastElement(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil){cframe=cframe.addBinding(new Binding(SymbolCatalog.IsBody,exp.car));
return cframe;}
else {return KStream.theEmptyStream;} 
}
/// <summary>
/// A non-null result from the functor check is cast to Compound and everything after its car is
/// matched, while null means no match. BindSegmentRemainder binds Args to a segment running from
/// that list to nil, so zero arguments give an empty segment.
/// </summary>
public Flowable MatchFunctorArguments(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpArgList))==null)){return MatchArgumentsFrom(((Compound)exp).cdr,cframe,env,globals);} else {return KStream.theEmptyStream;} 
}public Flowable MatchArgumentsFrom(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return BindSegmentRemainder(exp,exp,cframe,env,globals);}public Flowable BindSegmentRemainder(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return cframe=cframe.addBinding(new Binding(SymbolCatalog.Args,new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Matches the AmpDefaultProp form only when nothing follows the functor; MatchNoArguments then
/// returns the frame unchanged, with no new binding.
/// </summary>
public Flowable MatchTailFunctor(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDefaultProp))==null)){return MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);} else {return KStream.theEmptyStream;} 
}public Flowable MatchNoArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((object)Compound.nil==(object)exp){return cframe;} 
else {return KStream.theEmptyStream;} 
}
/// <summary>
/// For AmpRenamesTo forms the arguments are matched against S. If S is already bound, the list must
/// repeat that segment exactly; otherwise S is bound afresh.
/// </summary>
public Flowable MatchFunctorWithSegments(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpRenamesTo))==null)){return MatchSegmentVariable(((Compound)exp).cdr,cframe,env,globals);} else {return KStream.theEmptyStream;} 
}public Flowable MatchSegmentVariable(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(cframe.getValue(SymbolCatalog.S)==null)){return MatchBoundSegment(exp,cframe,env,globals);}
else {return BindNewSegment(exp,exp,cframe,env,globals);} 
}public Flowable BindNewSegment(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame __frame=cframe;Flowable result=null;SegmentAtom segment=new SegmentAtom(iseg,exp);cframe=cframe.addBinding(new Binding(SymbolCatalog.S,segment));
// The segment starts empty, with start and end both at iseg, and is bound before the loop. If a
// test succeeds inside the loop, the result is interleaved with promise 18, which receives the
// current position, iseg and __frame. __frame is the frame from before S was bound, so the
// continuation can bind S again.
while((object)exp!=(object)Compound.nil){result=MatchNothingLeft(exp,cframe,env,globals);if((object)result!=(object)KStream.theEmptyStream){return result.interleave(new GenericPromise(this,18,new Object[]{exp,iseg,__frame,env,globals}));} 
// Advancing exp and moving the segment's end with setEnd grows the already bound segment in place.
// For (a b) it covers (a), then (a b).
exp=exp.cdr;segment.setEnd(exp);
} 
// After the loop exp is nil, so this returns the frame with S spanning the whole argument list.
return MatchNothingLeft(exp,cframe,env,globals);
}public Flowable MatchBoundSegment(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Compound __end=null;Compound __start=null;Sexp boundValue=cframe.getBinding(SymbolCatalog.S).firstValue();if(boundValue is SegmentAtom){SegmentAtom segment=(SegmentAtom)boundValue;__end=segment.getEnd();__start=segment.getStart();} 
else {throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");} 
// S must hold a SegmentAtom, and anything else throws. Elements are compared with equalp from the
// segment's start until its end cell is reached by reference, failing if exp runs out or an
// element differs. With S = (a b), the list (a b) matches, (a) fails in the loop, and (a b c)
// fails at MatchNoRemainder.
while((object)__start!=(object)__end){if((object)exp!=(object)Compound.nil){if(!exp.car.equalp(__start.car)){return KStream.theEmptyStream;}} 
else {return KStream.theEmptyStream;} 
__start=__start.cdr;exp=exp.cdr;
} 
return MatchNoRemainder(exp,cframe,env,globals);
}public Flowable MatchNoRemainder(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((object)Compound.nil==(object)exp){return cframe;} 
else {return KStream.theEmptyStream;} 
}public Flowable MatchNothingLeft(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((object)Compound.nil==(object)exp){return cframe;} 
else {return KStream.theEmptyStream;} 
}
/// <summary>
/// The frame is adjoined to env so the matcher function sees its bindings. ApplyMatchFunction then
/// calls the value of MatchesPropertyPart on the list (PropPart OrigFunc), with both looked up
/// there. A singleton answer other than Globals.FALSE keeps the original frame, and FALSE or the
/// empty stream drops it. A longer stream is flatmapped through internal function 17, which
/// receives the frame.
/// </summary>
public Flowable ExpandMatchResults(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((object)matchresult==(object)KStream.theEmptyStream){return KStream.theEmptyStream;} 
else {Flowable __result__=null;__result__=ApplyMatchFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);if((object)__result__==(object)KStream.theEmptyStream){__result__=KStream.theEmptyStream;} 
else {if(__result__.isSingletonStream()){if((object)__result__!=(object)Globals.FALSE){__result__=matchresult;} 
else {__result__=KStream.theEmptyStream;} 
} 
else {__result__=__result__.flatmap(new GenericInternalFunction(this,17,new Object[]{matchresult}));} 
} 
return __result__;} 
}public Flowable ApplyMatchFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(SymbolCatalog.MatchesPropertyPart).apply(env.lookupVariable(SymbolCatalog.PropPart).crossCons(env.lookupVariable(SymbolCatalog.OrigFunc).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Always succeeds, binding OrigFunc to exp. That value is later passed to the matcher function by
/// ApplyMatchFunction.
/// </summary>
public Flowable BindTailVariable(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new Binding(SymbolCatalog.OrigFunc,exp));
return cframe;}
/// <summary>
/// Epair forms match only with exactly two arguments. For arguments (a b), SymbName is bound to a
/// and T to b, and other counts give the empty stream.
/// </summary>
public Flowable MatchBindingFunctor(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))==null)){return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);} else {return KStream.theEmptyStream;} 
}public Flowable BindTwoArguments(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(exp.Length()==2){cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbName,exp.car));
exp=exp.cdr;cframe=cframe.addBinding(new Binding(SymbolCatalog.T,exp.car));
exp=exp.cdr;return cframe;} 
else {return KStream.theEmptyStream;} 
}}
}
