/*
 * Rewrites an argument list through procedures bound in the environment, choosing one of four
 * rules by closureid. Ids 1 and 3 take exactly one argument and pass ResultAccessor's result to
 * ParenSymbol's or AttributeParamSymbol's procedure. Id 2 takes the whole list as a segment and
 * hands it to AttributeListParamSymbol's procedure, and id 0 takes no arguments and calls
 * FalseSymbol's procedure. Only id 2 has a streaming path: when the caller's expression is
 * CallXOperatorSymbol, the match result is flat-mapped through call, which rebuilds the
 * environment for each element.
 */
using System;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq
{
 [Serializable]
 public class ReferenceFlowable : ClosureAtom
{
 /// <summary>
 /// One-element match like MatchRule1 but binding AttributeSymbol, so (a) binds it to a.
 /// </summary>
 public Flowable MatchRule3(Compound exp, Environment env, Globals globals)
{
 Frame temp = PairFrame.nil;
 if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
 temp = temp.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributeSymbol, (Flowable)exp.car));return temp; 
}
 else 
{
return KStream.theEmptyStream; 
}
}
 public Flowable EvalRule3(Environment env, Globals globals)
{
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributeParamSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ResultAccessorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributeSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); 
}
 /// <summary>
 /// MatchRule2Segment binds AttributesSymbol to a SegmentAtom over the whole list, so both () and
 /// (a b c) are accepted. Its iseg parameter is not read.
 /// </summary>
 public Flowable MatchRule2(Compound exp, Environment env, Globals globals)
{
 Frame cframe = PairFrame.nil;
 return MatchRule2Segment(exp, exp, cframe, env, globals); 
}
 public Flowable MatchRule2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
 return cframe=cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributesSymbol, (Flowable)new SegmentAtom(exp, Compound.nil))); 
}
 /// <summary>
 /// Unlike the single-argument rules, ResultAccessor's result goes through crossAppend with
 /// Compound.nil rather than crossCons before AttributeListParamSymbol's procedure is applied.
 /// </summary>
 public Flowable EvalRule2(Environment env, Globals globals)
{
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributeListParamSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ResultAccessorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.AttributesSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossAppend(Compound.nil), (Flowable)null, globals); 
}
 public Flowable MatchRule1(Compound exp, Environment env, Globals globals)
{
 Frame temp = PairFrame.nil;
 if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
 temp = temp.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.XSymbol, (Flowable)exp.car));return temp; 
}
 else 
{
return KStream.theEmptyStream; 
}
}
 public Flowable EvalRule1(Environment env, Globals globals)
{
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ParenSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ResultAccessorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.XSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); 
}
 public Flowable EvalRule0(Environment env, Globals globals)
{
 // Applies FalseSymbol's procedure to an empty argument list.
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.FalseSymbol).apply(Compound.nil, (Flowable)null, globals); 
}
 /// <summary>
 /// Callback for the flatmap in apply. For label 0, each element's head frame is adjoined to the
 /// closure's environment and kept in the static InternalFunction.addjoinresult. EvalRule2 then
 /// runs there with the Globals carried in state[0]. Any other label returns null.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg)
{
 Flowable res=null;
switch(label)
{
case 0:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
res=EvalRule2(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
return res;
}
 public int closureid=0;
 public ReferenceFlowable(int cid, Environment env, Globals globals) : base(env)
{
 this.closureid=cid;
}
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 Flowable res=null;
 Flowable tmp=null;
 Flowable bk_exp=exp;
if(this.closureid==3)
{
 tmp=MatchRule3(args, env, globals);
 if(tmp != KStream.theEmptyStream)
{
 res=EvalRule3(env.adjoin((Frame)tmp.getHead()), globals);
}
}
if(this.closureid==2)
{
 tmp=MatchRule2(args, env, globals);
 if(tmp != KStream.theEmptyStream)
{
// Outside a CallXOperatorSymbol call, the first frame of the match is used directly, as in the
// other rules.
if(!(bk_exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.CallXOperatorSymbol))
{
 res=EvalRule2(env.adjoin((Frame)tmp.getHead()), globals);
}
else {
// Each element of the match result goes through call with label 0. Globals travels in the state
// array because call has no Globals parameter.
var tmp1 = tmp;
var tmp_closure = this;
var tmp_state = new object[]{globals};
res = tmp1.flatmap(new GenericInternalFunction(tmp_closure, 0, tmp_state));
}
}
}
if(this.closureid==1)
{
 tmp=MatchRule1(args, env, globals);
 if(tmp != KStream.theEmptyStream)
{
 res=EvalRule1(env.adjoin((Frame)tmp.getHead()), globals);
}
}
if(this.closureid==0)
{
// Id 0 accepts only an empty argument list, and anything else is marked as a failed match.
if(args== Compound.nil)
{
tmp = PairFrame.nil;
 res=EvalRule0(env.adjoin((Frame)tmp.getHead()), globals);
}
else 
{
 tmp=KStream.theEmptyStream;
}
}

// Same fallback as the other closures: the empty stream for CallXOperatorSymbol, the symbol itself
// for any other symbol, and otherwise OutOfTheLanguageException.
if (tmp == KStream.theEmptyStream) {
 if(!(bk_exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.CallXOperatorSymbol))
{
 if(bk_exp	is SymbolAtom)
{
return	 bk_exp;
}
else
{
 throw new OutOfTheLanguageException(bk_exp);
}
}
else 
{
 res=KStream.theEmptyStream;
}
}

return res;
}
 public override ClosureAtom getcopy(Environment env)
{
 return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.ReferenceFlowable(this.closureid, env, null);
}
}
}
