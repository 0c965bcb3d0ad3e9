/*
 * Implements the three zero-argument methods that PrimaryTypeConstructor installs, and closureid
 * picks which one runs. An empty argument list runs one helper in env extended with the head of
 * PairFrame.nil. Id 2 applies the value bound to ExitDoOperator to nil, id 1 applies the value of
 * ForceLine to a cached one-element list, and id 0 returns BlankPlaceholderAtom. A non-empty
 * argument list skips the helpers and falls through to the fallback on exp.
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
public class PrimaryStreamClosure : ClosureAtom {
public Flowable InvokeNilVariable(Environment env, Globals globals) {return env.lookupVariable(VbSymbolAtoms.ExitDoOperator).apply(Compound.nil, null, globals);} 
/// <summary>
/// The list holding ExitDoAtom is built on first use and stored in CompoundSlot12, so later calls
/// reuse that same instance.
/// </summary>
public Flowable InvokeCachedPair(Environment env, Globals globals) {Flowable function = env.lookupVariable(VbSymbolAtoms.ForceLine); if(VisualBasicTokens.CompoundSlot12 == null){VisualBasicTokens.CompoundSlot12 = new Compound(VisualBasicTokens.ExitDoAtom, Compound.nil);} return function.apply(VisualBasicTokens.CompoundSlot12, null, globals);} 
public Flowable ReturnEmptyConstant(Environment env, Globals globals) {return VisualBasicTokens.BlankPlaceholderAtom;} 
public int closureid = 0;
public PrimaryStreamClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable result = null;
 Flowable endresult = null;

switch(closureid){
case 2: {if(args == Compound.nil){endresult = PairFrame.nil; result = InvokeNilVariable(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}
case 1: {if(args == Compound.nil){endresult = PairFrame.nil; result = InvokeCachedPair(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}
case 0: {if(args == Compound.nil){endresult = PairFrame.nil; result = ReturnEmptyConstant(env.adjoin((Frame)endresult.getHead()),globals);}
else
{
   endresult = KStream.theEmptyStream;
} break;}}
// Reached only when arguments were given: CallXOperator yields the empty stream, any other symbol
// is returned unchanged, and every other exp raises OutOfTheLanguageException.
if(endresult == KStream.theEmptyStream){if(exp == VbSymbolAtoms.CallXOperator){result = KStream.theEmptyStream;}else if(exp is SymbolAtom){ result = exp;}else{throw new OutOfTheLanguageException(exp);}}
 return result;}

/// <summary>
/// The copy keeps closureid but closes over the given env; the constructor ignores globals, so
/// passing null loses nothing.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
	ClosureAtom copy = new PrimaryStreamClosure(closureid,env,null);

	return copy;
}
}}
