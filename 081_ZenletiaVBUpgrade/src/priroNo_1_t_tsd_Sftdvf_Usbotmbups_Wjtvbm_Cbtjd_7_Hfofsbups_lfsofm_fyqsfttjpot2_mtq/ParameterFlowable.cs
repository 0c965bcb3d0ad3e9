/*
 * Implements a closure atom with two single-argument rules that forward a value through two
 * procedures looked up in the environment. apply picks the rule by closureid. The matching
 * MatchRule binds XSymbol to the sole argument, its frame is adjoined to the closure's
 * environment, and the EvalRule computes the result there. A failed match goes to the shared
 * fallback, while an id other than 0 or 1 leaves tmp null and returns null.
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
 public class ParameterFlowable : ClosureAtom
{
 /// <summary>
 /// Succeeds only for a list of exactly one element. (a) yields a frame binding XSymbol to a, while
 /// () and (a b) return theEmptyStream, which apply treats as no match. MatchRule0 performs the
 /// identical check.
 /// </summary>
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
 /// <summary>
 /// The value of XSymbol is crossConsed with Compound.nil to form the argument list, and
 /// ResultAccessorSymbol's procedure is applied to it. That result is crossConsed the same way and
 /// passed to PointerParamSymbol's procedure.
 /// </summary>
 public Flowable EvalRule1(Environment env, Globals globals)
{
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.PointerParamSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ResultAccessorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.XSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); 
}
 public Flowable MatchRule0(Compound exp, Environment env, Globals globals)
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
 /// <summary>
 /// Same chain as EvalRule1, except that the outer call goes to OutParamSymbol's procedure.
 /// </summary>
 public Flowable EvalRule0(Environment env, Globals globals)
{
 return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.OutParamSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.ResultAccessorSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.XSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); 
}
 public int closureid=0;
 public ParameterFlowable(int cid, Environment env, Globals globals) : base(env)
{
 this.closureid=cid;
}
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 Flowable res=null;
 Flowable tmp=null;
 Flowable bk_exp=exp;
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
 tmp=MatchRule0(args, env, globals);
 if(tmp != KStream.theEmptyStream)
{
 res=EvalRule0(env.adjoin((Frame)tmp.getHead()), globals);
}
}

// When no rule matched, a caller expression equal to CallXOperatorSymbol gives the empty stream. A
// symbol is returned as is, and any other expression throws OutOfTheLanguageException.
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
 return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.ParameterFlowable(this.closureid, env, null);
}
}
}
