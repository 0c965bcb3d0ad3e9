/*
 * Maps a matched expression to a call on a function found in the environment. apply binds the
 * incoming arguments under one name, and dispatch reads that binding back and tests it against two
 * argument-free functor patterns in a fixed order. The pattern that matches decides which list of
 * quoted values the looked-up function receives. Both lists name CellValuePushed: the first also
 * carries Object and the DataGridViewCellValueEventArgs type name, and the second is shorter. When
 * nothing matches, the empty compound is returned.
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
public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundWriteData:ClosureAtom {
/// <summary>
/// The environment stored by the base class is the one apply extends on each call.
/// </summary>
public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundWriteData(Environment env):base(env) {
}


public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment env;
// Binding args under the name that dispatch reads is what makes the arguments visible there.
// Passing this.env instead would lose them.
env=MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773,args,this.env);
return dispatch(env,globals);
}

public Flowable dispatch(Environment env,Globals globals) {
Sexp test;
// getHead yields the single expression that both patterns test.
test=env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
Flowable result;
// Both attempts start from the empty frame. The patterns bind no variables, so a success returns
// it unchanged.
Frame cframe=PairFrame.nil;
// The order matters: an expression fitting the first pattern never reaches the second.
if(!((result=matchFirstPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// After the match frame is adjoined, the function is fetched and applied to five quoted values: a
// leading value, CellValuePushed, Object, the event-args type name and a trailing value.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780).crossCons(new QuotedAtom(new StringAtom("CellValuePushed")).crossCons(new QuotedAtom(new StringAtom("Object")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.DataGridViewCellValueEventArgs")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m1416).crossCons(Compound.nil))))),null,globals);
}

if(!((result=matchSecondPattern(test,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)result.getHead());
// The second form passes three quoted values, still naming CellValuePushed.
return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785).crossCons(new QuotedAtom(new StringAtom("CellValuePushed")).crossCons(new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z11419).crossCons(Compound.nil))),null,globals);
}

// Only reached when both patterns fail.
return Compound.nil;

}

public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp kNFromExp;
// A null from the helper means the functor differs. A non-null result's cdr is the argument list.
if((kNFromExp=WfeHelper.wfeFunctorCheckExpression(exp,priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
return matchSecondPatternArgs(((Compound)kNFromExp).cdr,cframe,env,globals);
}
;
return KStream.theEmptyStream;
}

public Flowable matchSecondPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   // For example, the bare functor with cdr nil matches, while any argument makes this return the
   // empty stream.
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
