/*
 * Implements a closure atom whose four argumentless rules each call the procedure bound to
 * IdParamSymbol with a constant one-element list. The constructor fixes closureid, and apply uses
 * it to pick one rule, which accepts only an empty argument list and runs in the closure's
 * environment adjoined with the head of the empty frame. Each argument list is built on first use
 * from a NullConstants message and stored back into a static NullConstants field, so the first
 * call of any instance fills a cache that every instance then reads.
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
 public class NullNumberFlowable : ClosureAtom
{
 /// <summary>
 /// Rule for closureid 3, which passes the list (NullStringMessage) kept in
 /// NullConstants.NullBooleanResult. A null field means the list has not been built yet, so it is
 /// created and stored, and every later call reuses that same instance.
 /// </summary>
 public Flowable EvalRule3(Environment env, Globals globals)
{
 Flowable temp0 = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.IdParamSymbol);
Compound temp1;
 if(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullBooleanResult != null) temp1 = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullBooleanResult;
 else 
{
 temp1 = new Compound(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullStringMessage, Compound.nil);
priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullBooleanResult=temp1;
}
return temp0.apply(temp1, (Flowable)null, globals); 
}
 /// <summary>
 /// Rule for closureid 2, built like EvalRule3 but from NullIntegerMessage and cached in
 /// NullSmallIntResult. EvalRule1 reads and fills that same field, so ids 1 and 2 pass the very
 /// same list.
 /// </summary>
 public Flowable EvalRule2(Environment env, Globals globals)
{
 Flowable temp0 = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.IdParamSymbol);
Compound temp1;
 if(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult != null) temp1 = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult;
 else 
{
 temp1 = new Compound(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullIntegerMessage, Compound.nil);
priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult=temp1;
}
return temp0.apply(temp1, (Flowable)null, globals); 
}
 public Flowable EvalRule1(Environment env, Globals globals)
{
 Flowable temp0 = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.IdParamSymbol);
Compound temp1;
 if(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult != null) temp1 = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult;
 else 
{
 temp1 = new Compound(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullIntegerMessage, Compound.nil);
priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullSmallIntResult=temp1;
}
return temp0.apply(temp1, (Flowable)null, globals); 
}
 /// <summary>
 /// Rule for closureid 0, which passes (NullDoubleMessage), cached in NullIntegerResult.
 /// </summary>
 public Flowable EvalRule0(Environment env, Globals globals)
{
 Flowable temp0 = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.SymbolConstants.IdParamSymbol);
Compound temp1;
 if(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullIntegerResult != null) temp1 = priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullIntegerResult;
 else 
{
 temp1 = new Compound(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullDoubleMessage, Compound.nil);
priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullConstants.NullIntegerResult=temp1;
}
return temp0.apply(temp1, (Flowable)null, globals); 
}
 public int closureid=0;
 /// <summary>
 /// Globals is not stored: only the environment goes to the base class, and cid picks the rule. An
 /// id outside 0 to 3 leaves tmp null in apply, so apply skips the fallback and returns null.
 /// </summary>
 public NullNumberFlowable(int cid, Environment env, Globals globals) : base(env)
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
if(args== Compound.nil)
{
// No parameters are bound, so the empty frame stands in for a match result and keeps tmp different
// from theEmptyStream, which skips the fallback below.
tmp = PairFrame.nil;
 res=EvalRule3(env.adjoin((Frame)tmp.getHead()), globals);
}
else 
{
 // A non-empty list such as (a) fails this rule: res stays null, and the fallback decides the
 // result.
 tmp=KStream.theEmptyStream;
}
}
if(this.closureid==2)
{
if(args== Compound.nil)
{
tmp = PairFrame.nil;
 res=EvalRule2(env.adjoin((Frame)tmp.getHead()), globals);
}
else 
{
 tmp=KStream.theEmptyStream;
}
}
if(this.closureid==1)
{
if(args== Compound.nil)
{
tmp = PairFrame.nil;
 res=EvalRule1(env.adjoin((Frame)tmp.getHead()), globals);
}
else 
{
 tmp=KStream.theEmptyStream;
}
}
if(this.closureid==0)
{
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

// After a failed match, a caller expression equal to CallXOperatorSymbol yields the empty stream.
// Otherwise a symbol is returned unevaluated, and anything else, null included, throws
// OutOfTheLanguageException.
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
 // The copy keeps closureid but binds the given environment. The constructor does not read its
 // globals argument.
 return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq.NullNumberFlowable(this.closureid, env, null);
}
}
}
