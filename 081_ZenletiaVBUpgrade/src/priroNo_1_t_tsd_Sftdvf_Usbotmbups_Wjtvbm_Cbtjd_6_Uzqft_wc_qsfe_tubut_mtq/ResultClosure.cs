/*
 * Provides the two methods QuadConstructor registers, chosen by closureid. Id 1 builds an
 * assignment-like expression from the bound Stringvar, Start, Length and StringName values,
 * calling an AmpId of MidBKeyword. Id 0 returns the constant EmptyString. Both run only when
 * called with no arguments; otherwise the fallback in apply decides the result from exp. Apart
 * from the keyword and the extra Length argument, it matches QuadClosure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
[Serializable]
public class ResultClosure : ClosureAtom
{
public int closureid = 0;
public Flowable BuildResult (Environment env, Globals globals)
{
// Builds ArrowRes(AmpEq(Stringvar . AmpCall(AmpId(MidBKeyword), AmpParamList(Stringvar, Start,
// Length, StringName)))). The cached CompoundSlot07 list is created on first use.
return env.lookupVariable (VbSymbols.ArrowRes).apply (env.lookupVariable (VbSymbols.AmpEq).apply (env.lookupVariable (VbSymbols.Stringvar).crossCons (env.lookupVariable (VbSymbols.AmpCall).apply (env.lookupVariable (VbSymbols.AmpId).apply (VbKeywordAtoms.CompoundSlot07 == null ? VbKeywordAtoms.CompoundSlot07 = new Compound (VbKeywordAtoms.MidBKeyword, Compound.nil) : VbKeywordAtoms.CompoundSlot07, null, globals).crossCons (env.lookupVariable (VbSymbols.AmpParamList).apply (env.lookupVariable (VbSymbols.Stringvar).crossCons (env.lookupVariable (VbSymbols.Start).crossCons (env.lookupVariable (VbSymbols.Length).crossCons (env.lookupVariable (VbSymbols.StringName).crossCons (Compound.nil)))),null,globals).crossCons (Compound.nil)),null,globals).crossCons (Compound.nil)),null,globals).crossCons (Compound.nil),null,globals);
}
public Flowable ConstantResult (Environment env, Globals globals)
{
return VbKeywordAtoms.EmptyString;
}

public override Flowable apply (Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable anotherresult = null;
switch( closureid )
{
case 1:
// Only an empty argument list runs the method, inside env extended by an empty frame.
if( (object)args == (object)Compound.nil  ) 
{
anotherresult = PairFrame.nil;
result = BuildResult (env.adjoin ((Frame)anotherresult.getHead ()),globals);
}
else {
anotherresult = KStream.theEmptyStream;
}
break;
case 0:
if( (object)args == (object)Compound.nil  ) 
{
anotherresult = PairFrame.nil;
result = ConstantResult (env.adjoin ((Frame)anotherresult.getHead ()),globals);
}
else {
anotherresult = KStream.theEmptyStream;
}
break;
}
// Reached when arguments were given: Callxoperator gives no results, any other symbol is returned
// unchanged, and anything else throws OutOfTheLanguageException.
if( (object)anotherresult == (object)KStream.theEmptyStream  ) 
{
if( (object)exp == (object)VbSymbols.Callxoperator  ) 
{
result = KStream.theEmptyStream;
}
else if( exp is SymbolAtom  ) 
{
result = exp;
}
else {
throw new OutOfTheLanguageException (exp);
}
}
return result;
}
public override ClosureAtom getcopy (Environment env)
{
// Copies the closure onto another environment with the same closureid.
return new ResultClosure (closureid, env, null);
}



public ResultClosure (int cid, Environment env, Globals globals) : base (env) {closureid = cid;}

}
}
