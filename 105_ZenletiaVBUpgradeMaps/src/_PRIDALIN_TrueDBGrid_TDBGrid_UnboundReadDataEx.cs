/*
 * Turns a matched expression into a call on a function held in the environment. apply binds the
 * incoming arguments under one name, and dispatch reads that binding back and tries two functor
 * patterns in order, neither of which takes arguments. The first pattern that matches picks the
 * list of quoted values passed to the function looked up after the match. The first pattern's list
 * names CellValueNeeded, Object and the DataGridViewCellValueEventArgs type, and the second names
 * CellValueNeededEx. If neither pattern matches, the result is the empty compound.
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
public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundReadDataEx:ClosureAtom {
/// <summary>
/// The base class keeps this environment, and apply extends it with the argument bindings on every
/// call.
/// </summary>
public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundReadDataEx(Environment env):base(env) {
}


public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env;
// mmpat binds args under the same name that dispatch then looks up. dispatch must get this
// extended environment rather than this.env, or that lookup would not see the arguments.
env=MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773,args,this.env);
return dispatch(env,globals);
}

public Flowable dispatch(Environment env,Globals globals) {
Sexp test;
// The first element bound to that name is the expression that both patterns test.
test=env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
Flowable result;
// Each match starts from the empty frame. Neither pattern binds anything, so a success hands this
// same frame back.
Frame cframe=PairFrame.nil;
// The first pattern is tried first, so an expression that fits it never reaches the second.
if(!((result=matchFirstPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// The function is looked up only after the match frame is adjoined. It receives a five-element
// list: a quoted value, CellValueNeeded, Object, the event-args type name and a second quoted
// value.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780).crossCons(new QuotedAtom(new StringAtom("CellValueNeeded")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.DataGridViewCellValueEventArgs")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11405).crossCons(Compound.nil))))),null,globals);
}

if(!((result=matchSecondPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// This call gets a three-element list, with CellValueNeededEx in the middle.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("CellValueNeededEx")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1408).crossCons(Compound.nil))),null,globals);
}

// Reached only when neither pattern matched.
return Compound.nil;

}

public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp kNFromExp;
// The helper returns null when exp lacks the expected functor. Otherwise the cdr of what it
// returns holds the call's arguments.
if((kNFromExp=WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
return matchSecondPatternArgs(((Compound)kNFromExp).cdr,cframe,env,globals);
}
;
return KStream.theEmptyStream;
}

public Flowable matchSecondPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   // Only an argument-free call matches. With cdr nil the frame comes back; with even one argument
   // the result is the empty stream.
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
