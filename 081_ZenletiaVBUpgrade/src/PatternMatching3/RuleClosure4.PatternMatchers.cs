/*
 * Matches rule patterns over s-expressions by passing a Frame of bindings down chains of matchers,
 * each returning the extended frame on success or KStream.theEmptyStream on failure. One chain
 * takes a string's character list through seven fixed characters, a run of characters up to
 * CharCloseParen (bound to Index), that character, and the remainder (bound to PropNameText).
 * Another accepts a TypeMarker functor expression whose only argument is SSListBarName. Initialize
 * defines two variables and then runs ApplyPattern, which builds a VbObjectMarker call from
 * VbProps when the property processor yields a segment, and from Props1 and Props2 otherwise.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.PatternMatching3 {
public partial class RuleClosure4 : ClosureAtom
{
    /// <summary>
    /// Binds PropInfoEntry to a segment running from exp to the end of the list; iseg is not read.
    /// </summary>
    public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return  cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry,((Flowable)(new SegmentAtom(exp,((Compound)(Compound.nil))) ))))  ;;
    }

    /// <summary>
    /// Anything other than a StringAtom fails at once; a string is matched as its list of
    /// characters.
    /// </summary>
    public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ( exp is StringAtom ) {
return 	MatchPrefix(((StringAtom)(exp)).toCharList(),cframe,env,globals) ;;
 } else {
return KStream.theEmptyStream ;;
 } }

/// <summary>
/// Each step fails if the list ends early or the next character differs, so an input shorter than
/// seven characters yields the empty stream. After the seventh character, exp serves both as the
/// unmatched rest and as the start of the segment that MatchRepeated grows.
/// </summary>
public Flowable MatchPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharG))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharR))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharO))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharU))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharP))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
if(!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen))){
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
return 	MatchRepeated(exp,exp,cframe,env,globals) ;; }

/// <summary>
/// seg begins empty (start and end both at exp) and is bound to Index before the loop. Because
/// setEnd changes that same object after each accepted character, the binding already carried by
/// cframe sees the final span. Example: after the prefix, the rest is a b CharCloseParen c. a and b
/// are accepted and the end moves past b. CharCloseParen fails MatchSingle, so MatchTail consumes
/// it and binds PropNameText to c.
/// </summary>
public Flowable MatchRepeated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable T_temp0=null;
Frame start = cframe;
SegmentAtom seg = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(ParserSymbols.Index,((Flowable)(seg))));;
// If the list runs out before a CharCloseParen, MatchTail receives nil and fails.
while(!(exp == Compound.nil)) {
	if( ( T_temp0=MatchSingle(exp.car,start,env,globals) ) != KStream.theEmptyStream) {
exp = exp.cdr;;
if( T_temp0.isSingletonStream() ) {
start = (Frame)(T_temp0.getHead());;
 } else {
// When a character yields more than one frame, the rest of the loop continues for each frame
// through delayed call 3, with the unconsumed tail captured.
return 	 T_temp0.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)(this),3,new object[] { exp, iseg, env, globals }))) ;;
}
 } else {
return MatchTail(exp,cframe,env,globals) ;;
}
seg.setEnd(exp) ;;}
return MatchTail(exp,cframe,env,globals) ;; }

/// <summary>
/// Inverts MatchLiteral: CharCloseParen fails, and any other item succeeds with the frame
/// unchanged.
/// </summary>
public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
if( MatchLiteral(exp,cframe,env,globals) != KStream.theEmptyStream) {
return KStream.theEmptyStream ;;
 } else { return cframe ;; }
 }

/// <summary>
/// Requires CharCloseParen as the next item; the characters after it become the PropNameText
/// segment.
/// </summary>
public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen))) {
exp = exp.cdr;;
} else {
return KStream.theEmptyStream ;;
}
return 	BindRest(exp,exp,cframe,env,globals) ;; }

public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return  cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText,((Flowable)(new SegmentAtom(exp,((Compound)(Compound.nil))) ))))  ;;
    }

public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(!exp.equalp(SexpressionAtomTable.CharCloseParen)){
return KStream.theEmptyStream ;;
 } else { return cframe ;; }
 }

public Flowable RunPatternSearch(Environment env, Globals globals) {
// Fetches IsFeatureOn from the SwitchableFeatureManager value and applies it to a one-element list
// that holds SwFeatureSlistBar.
return 	MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureSlistBar).crossCons(Compound.nil),null,globals) ;; }

public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
return 	MatchAllSolutions(exp,cframe,env,globals) ;; }

public Flowable MatchAllSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable T_temp0=null;
T_temp0=MatchFunctorBody(exp,cframe,env,globals);
// Each frame produced by MatchFunctorBody is passed on through delayed call 0, with exp, env and
// globals captured.
return T_temp0.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)(this),0,new object[] { exp, env, globals }))) ;;}

public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
return  cframe = cframe.addBinding(new Binding(ParserSymbols.Type,((Flowable)exp)))  ;;
    }

public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
// On success, exp is replaced by the checked expression, and its cdr (the argument list) is
// matched.
if( ( exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker) ) != null) {
return 	MatchSingleAtom(((Compound)(exp)).cdr,cframe,env,globals) ;;
 } else {
return KStream.theEmptyStream ;;
 } }

public Flowable MatchSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only for an argument list of exactly one element equal to SSListBarName.
if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.SSListBarName))){
return cframe ;;
 } else {
return KStream.theEmptyStream ;;
}
 }

/// <summary>
/// Each variable gets the result of calling Segment with no arguments, and all its solutions are
/// forced before ApplyPattern runs.
/// </summary>
public Flowable Initialize(Environment env, Globals globals) {
((Sexp)(env.defineVariable(ParserSymbols.RubyGroups, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();;
((Sexp)(env.defineVariable(ParserSymbols.OtherProps, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil,null,globals)))).forceAllSolutions();;
return  ApplyPattern(env,globals) ;; }

public Flowable ApplyPattern(Environment env, Globals globals) {
// Calls ProcessSslistbarProperties with Name and a segment of Props1, Prop and then Props2, and
// keeps only the first result.
Sexp assert1x578x = env.lookupVariable(ParserSymbols.ProcessSslistbarProperties).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Prop).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(((Flowable)(Compound.nil))))),null,globals).crossCons(((Flowable)(Compound.nil)))),null,globals).getHead();;
Flowable T_temp0=null;
Frame assert1x578x1 = PairFrame.nil;;
// Matching starts from an empty frame, so the adjoined frame holds only VbProps.
if( ( T_temp0=MatchSegment(assert1x578x,assert1x578x1,env,globals) ) != KStream.theEmptyStream) {
env = env.adjoin((Frame)(T_temp0.getHead()));;
// VbProps is spliced into the argument list after Type and Name.
return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(((Flowable)(Compound.nil))))),null,globals) ;;
 } else {
T_temp0 = PairFrame.nil;;
env = env.adjoin((Frame)(T_temp0.getHead()));;
// Fallback when the result is not a segment: Props1 and Props2 are spliced in directly, and Prop
// is left out.
return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(((Flowable)(Compound.nil)))))),null,globals) ;;
}
 }

public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ( exp is SegmentAtom ) {
return 	MatchSegmentValue(((SegmentAtom)(exp)).segmentValue(),cframe,env,globals) ;;
 } else {
return KStream.theEmptyStream ;;
 } }

public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
return 	BindSegmentValue(exp,exp,cframe,env,globals) ;; }

public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Binds VbProps to a segment that spans the whole segment value, from its start to the end of the
// list.
return  cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps,((Flowable)(new SegmentAtom(exp,((Compound)(Compound.nil))) ))))  ;;
    }}
}
