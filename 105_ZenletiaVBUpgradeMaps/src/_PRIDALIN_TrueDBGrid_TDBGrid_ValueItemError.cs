/*
 * Rewrites a matched expression into a call on a function from the environment. apply binds the
 * incoming arguments under one name, and dispatch reads the bound expression and tries two
 * argument-free functor patterns, first then second. Each pattern, when matched, sends a
 * one-element list holding a single quoted value to the function looked up after the match. If
 * neither pattern matches, the empty compound comes back.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable]
public class _PRIDALIN_TrueDBGrid_TDBGrid_ValueItemError:ClosureAtom {
/// <summary>
/// The base class holds this environment; apply builds on it each call.
/// </summary>
public _PRIDALIN_TrueDBGrid_TDBGrid_ValueItemError(Environment env):base(env) {
}


public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env;
// dispatch looks up the same name bound here, so it needs this extended environment rather than
// this.env.
env=MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773,args,this.env);
return dispatch(env,globals);
}

public Flowable dispatch(Environment env,Globals globals) {
Sexp test;
// The head of the binding is the expression tested by both patterns.
test=env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
Flowable result;
// Matching starts from the empty frame, which a success returns unchanged because the patterns
// bind nothing.
Frame cframe=PairFrame.nil;
// Tried before the second pattern, so an expression fitting both takes this branch.
if(!((result=matchFirstPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// The function is looked up after adjoining the match frame and gets a one-element list of a
// quoted value.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m814).crossCons(Compound.nil),null,globals);
}

if(!((result=matchSecondPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// Same call shape as the first branch, but with a different quoted value.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1817).crossCons(Compound.nil),null,globals);
}

// Neither pattern matched.
return Compound.nil;

}

public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp kNFromExp;
// Null from the helper means a different functor; otherwise the cdr is the argument list.
if((kNFromExp=WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
return matchSecondPatternArgs(((Compound)kNFromExp).cdr,cframe,env,globals);
}
;
return KStream.theEmptyStream;
}

public Flowable matchSecondPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   // Only a call with no arguments succeeds; one or more arguments yield the empty stream.
   if (exp==Compound.nil) {
 return cframe;
}
;
return KStream.theEmptyStream;
}

public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp kNFromExp;
if((kNFromExp=WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778))!=null) {
return matchFirstPatternArgs(((Compound)kNFromExp).cdr,cframe,env,globals);
}
;
return KStream.theEmptyStream;
}

public Flowable matchFirstPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp==Compound.nil) {
 return cframe;
}
;
return KStream.theEmptyStream;
}


}
}
