/*
 * Implements the three zero-argument methods that SecondaryTypeConstructor installs, and closureid
 * selects the behaviour. When args is empty, a helper runs in env extended with the head of
 * PairFrame.nil. Id 2 applies the ExitForOperator value to nil, id 1 applies the ForceLine value
 * to a cached list holding ExitForAtom, and id 0 returns BlankPlaceholderAtom. Non-empty args
 * bypass the helpers and use the fallback on exp.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[Serializable]
public class SecondaryStreamClosure : ClosureAtom {
public Flowable InvokeNilOperand(Environment env, Globals globals) {return env.lookupVariable(VbSymbolAtoms.ExitForOperator).apply(Compound.nil, null, globals);} 
/// <summary>
/// CompoundSlot13 is filled on the first call and shared by every later call, so the list is
/// allocated only once.
/// </summary>
public Flowable InvokeCachedList(Environment env, Globals globals) {Flowable function = env.lookupVariable(VbSymbolAtoms.ForceLine); if(VisualBasicTokens.CompoundSlot13 == null){VisualBasicTokens.CompoundSlot13 = new Compound(VisualBasicTokens.ExitForAtom, Compound.nil);} return function.apply(VisualBasicTokens.CompoundSlot13, null, globals);} 
public Flowable ReturnSecondConstant(Environment env, Globals globals) {return VisualBasicTokens.BlankPlaceholderAtom;} 
public int closureid = 0;
public SecondaryStreamClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable result = null;
 Flowable endresult = null;

switch(closureid){
case 2: {if(args == Compound.nil){endresult = PairFrame.nil; result = InvokeNilOperand(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}
case 1: {if(args == Compound.nil){endresult = PairFrame.nil; result = InvokeCachedList(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}
case 0: {if(args == Compound.nil){endresult = PairFrame.nil; result = ReturnSecondConstant(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}}
// Runs only for non-empty args: CallXOperator gives the empty stream, another symbol is passed
// back as is, and any non-symbol throws OutOfTheLanguageException.
if(endresult == KStream.theEmptyStream){if(exp == VbSymbolAtoms.CallXOperator){result = KStream.theEmptyStream;}else if(exp is SymbolAtom){ result = exp;}else{throw new OutOfTheLanguageException(exp);}}
 return result;}

/// <summary>
/// Produces a closure with the same closureid bound to env; globals is dropped because the
/// constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
	ClosureAtom copy = new SecondaryStreamClosure(closureid,env,null);

	return copy;
}
}}
