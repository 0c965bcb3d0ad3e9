/*
 * Turns the single argument of a rule into a SystemArrayClear call that runs from IntegerZero to
 * the argument's Length, or into a ColonVbErase form when no other path applies. RuleConstructor
 * registers itself under VbPredefinedStatement and installs three zero-argument methods the first
 * time an environment is set up. Its match binds Arg for RuleClosure2. Through ToRes, EvaluateRule
 * reads the argument's type from the symbol table and picks one of three paths: an AmpVariant type
 * with no arguments, a GenerateCsharp value that isn't FALSE, or the ColonVbErase fallback. Both
 * SystemArrayClear paths log a change message before they build their output.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
[Serializable]
public class RuleConstructor : TypeConstructor {
public  static Flowable Register(SymbolAtom functor, Environment env, Globals globals)
{
// Binds functor to a fresh constructor. That constructor also binds itself to
// VbPredefinedStatement in the same environment.
return env.defineVariable(functor, new RuleConstructor(env, globals));
}
public override void execbody(Environment env, Globals globals)
{
// The guard keeps repeated runs of the body from defining the methods again. Each closure id picks
// a branch in RuleClosure2.apply: 0 gives EmptyString, 1 gives EraseKeyword and 2 runs the rule.
if (!env.IsInitialized())
{
env.defineMethod(VbSymbols.GetStr, new RuleClosure2(0, env, globals));
env.defineMethod(VbSymbols.Lprint, new RuleClosure2(1, env, globals));
env.defineMethod(VbSymbols.ToRes, new RuleClosure2(2, env, globals));
}
}

public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// Only a list with exactly one element passes. For (x), Arg is bound to x. For nil or (x y), the
// empty stream means no match.
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
cframe = cframe.addBinding(new Binding(VbSymbols.Arg, exp.car));
return cframe;
}
return KStream.theEmptyStream;
}

public RuleConstructor(Environment e, Globals g) : base(VbSymbols.AmpErase)

{
env = e;
globals = g;
type = VbSymbols.VbPredefinedStatement;
e.defineVariable(VbSymbols.VbPredefinedStatement, this);
}
}

[Serializable]
public class RuleClosure2 : ClosureAtom {
public Flowable ExecuteRule(Environment env, Globals globals)
{
return EvaluateRule(env, globals);
}


public Flowable EvaluateRule(Environment env, Globals globals)
{
// The head of GetTypeSymbol, applied over the symbol table to the list (Arg), decides which of the
// three paths below is taken.
Sexp type = MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.Arg).crossCons(Compound.nil), null, globals).getHead();
Flowable extracted = null;
Frame cframe = PairFrame.nil;
// This path is taken when the type's functor is AmpVariant and it has no further elements.
if ((extracted = MatchFunctor(type, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)extracted.getHead());
return ProveWithBindings(env, globals);
}
// ReturnFrame hands back the empty frame unchanged, so this test rests only on the GenerateCsharp
// value.
if ((extracted = ContinueWithMatch(ReturnFrame(type, cframe, env, globals), env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)extracted.getHead());
return ProveOrFail(env, globals);
}
// The fallback adjoins an empty frame and wraps the converted argument in ColonVbErase, with no
// log entry.
extracted = PairFrame.nil;
env = env.adjoin((Frame)extracted.getHead());
return env.lookupVariable(VbSymbols.ColonVbErase).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Arg).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
}


public Flowable ProveOrFail(Environment env, Globals globals)
{
((Sexp)env.defineVariable(VbSymbols.ConvertedArg, env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Arg).crossCons(Compound.nil), null, globals))).forceAllSolutions();
// The same change message is logged as in ProveWithBindings, here after ConvertedArg has been
// built.
env.lookupVariable(VbSymbols.LogEwi).apply(env.lookupVariable(VbSymbols.LogmChangeStatement).crossCons(VbKeywordAtoms.EraseKeyword.crossCons(VbKeywordAtoms.SystemArrayClear.crossCons(Compound.nil))), null, globals).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.ColonFuncall).apply(env.lookupVariable(VbSymbols.ColonId).apply(VbKeywordAtoms.CompoundSlot09 ?? (VbKeywordAtoms.CompoundSlot09 = new Compound(VbKeywordAtoms.SystemArrayClear, Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ConvertedArg).crossCons(VbKeywordAtoms.IntegerZero.crossCons(env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ConvertedArg).crossCons(env.lookupVariable(VbSymbols.ColonId).apply(VbKeywordAtoms.CompoundSlot16 ?? (VbKeywordAtoms.CompoundSlot16 = new Compound(VbKeywordAtoms.LengthKeyword, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
// When GenerateCsharp is not FALSE, Result is only emitted inside an If guarded by ConvertedArg
// not being Nothing.
return env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbols.Result) : env.lookupVariable(VbSymbols.ColonIf).apply(env.lookupVariable(VbSymbols.ColonLineIf).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.ColonNotEqual).apply(env.lookupVariable(VbSymbols.ConvertedArg).crossCons(env.lookupVariable(VbSymbols.ColonNothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonSeq).apply(env.lookupVariable(VbSymbols.Result).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
}


public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
{
if (matchresult == KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
Flowable result = null;
// The match frame is adjoined before the lookup, although the frame reached from EvaluateRule is
// empty.
result = GetResultStream(env.adjoin((Frame)matchresult), globals);
if (result == KStream.theEmptyStream)
{
result = KStream.theEmptyStream;
}
else if (result.isSingletonStream())
{
// A single value keeps the match frame unless that value is FALSE, in which case there is no
// match.
if (result != Globals.FALSE)
{
result = matchresult;
}
else
{
result = KStream.theEmptyStream;
}
}
else
{
// Several values are filtered one by one through call with label 0. That call yields the stored
// frame for each value that isn't FALSE.
result = result.flatmap(new GenericInternalFunction(this, 0, new object[]
{
matchresult
}));
}
return result;
}



public Flowable GetResultStream(Environment env, Globals globals)
{
return env.lookupVariable(VbSymbols.GenerateCsharp);
}


public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return cframe;
}




public Flowable ProveWithBindings(Environment env, Globals globals)
{
env.lookupVariable(VbSymbols.LogEwi).apply(env.lookupVariable(VbSymbols.LogmChangeStatement).crossCons(VbKeywordAtoms.EraseKeyword.crossCons(VbKeywordAtoms.SystemArrayClear.crossCons(Compound.nil))), null, globals).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbols.ArgRes, env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Arg).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbols.ArgAsArray, env.lookupVariable(VbSymbols.ColonCast).apply(env.lookupVariable(VbSymbols.ArgRes).crossCons(env.lookupVariable(VbSymbols.ColonConstructor).apply(VbKeywordAtoms.CompoundSlot13 ?? (VbKeywordAtoms.CompoundSlot13 = new Compound(VbKeywordAtoms.SystemArrayName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
// The If has no else branch. The clear is emitted only when ArgRes is not Nothing and its type is
// SystemArrayName.
return env.lookupVariable(VbSymbols.ColonIf).apply(env.lookupVariable(VbSymbols.ColonAnd).apply(env.lookupVariable(VbSymbols.ColonNotEqual).apply(env.lookupVariable(VbSymbols.ArgRes).crossCons(env.lookupVariable(VbSymbols.ColonNothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonIsType).apply(env.lookupVariable(VbSymbols.ArgRes).crossCons(env.lookupVariable(VbSymbols.ColonConstructor).apply(VbKeywordAtoms.CompoundSlot13 ?? (VbKeywordAtoms.CompoundSlot13 = new Compound(VbKeywordAtoms.SystemArrayName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonFuncall).apply(env.lookupVariable(VbSymbols.ColonId).apply(VbKeywordAtoms.CompoundSlot09 ?? (VbKeywordAtoms.CompoundSlot09 = new Compound(VbKeywordAtoms.SystemArrayClear, Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ArgAsArray).crossCons(VbKeywordAtoms.IntegerZero.crossCons(env.lookupVariable(VbSymbols.ColonDot).apply(env.lookupVariable(VbSymbols.ArgAsArray).crossCons(env.lookupVariable(VbSymbols.ColonId).apply(VbKeywordAtoms.CompoundSlot16 ?? (VbKeywordAtoms.CompoundSlot16 = new Compound(VbKeywordAtoms.LengthKeyword, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
}


public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpVariant)) != null)
{
// Whatever follows the AmpVariant functor must be empty, or this returns the empty stream.
return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}



public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp == Compound.nil)
{
return cframe;
}
return KStream.theEmptyStream;
}



public Flowable GetTrueValue(Environment env, Globals globals)
{
return VbKeywordAtoms.EraseKeyword;
}


public Flowable GetEmptyValue(Environment env, Globals globals)
{
return VbKeywordAtoms.EmptyString;
}
public int closureid = 0;
/// <summary>
/// The globals argument is not stored, so only the id and the environment passed to the base class
/// carry over.
/// </summary>
public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;
}
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable retVal = null;
switch(label){
case 0:
// Label 0 is the flatmap step from ContinueWithMatch, where state[0] holds the match frame to pass
// through.
if (arg != Globals.FALSE)
{
retVal = (Flowable)state[0];
}else{
return KStream.theEmptyStream;
}
break;
}
return retVal;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable retVal = null;
Flowable aux = null;
switch (closureid)
{
// Each id accepts only an empty argument list and runs its method in the closure's environment,
// adjoined with an empty frame. For example, id 1 with nil returns EraseKeyword.
case 2:
if (args == Compound.nil)
{
aux = PairFrame.nil;
retVal = ExecuteRule(env.adjoin((Frame)aux.getHead()), globals);
}else{
aux = KStream.theEmptyStream;
}
break;
case 1:
if (args == Compound.nil)
{
aux = PairFrame.nil;
retVal = GetTrueValue(env.adjoin((Frame)aux.getHead()), globals);
}else{
aux = KStream.theEmptyStream;
}
break;
case 0:
if (args == Compound.nil)
{
aux = PairFrame.nil;
retVal = GetEmptyValue(env.adjoin((Frame)aux.getHead()), globals);
}else{
aux = KStream.theEmptyStream;
}
break;
}
// A non-empty argument list is not an error in every case. With Callxoperator it yields no result,
// and any other symbol atom is returned as it is. Anything else throws.
if (aux == KStream.theEmptyStream)
{
if (exp == VbSymbols.Callxoperator)
{
return KStream.theEmptyStream;
}
else
{
if (exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return retVal;
}
public override ClosureAtom getcopy(Environment env)
{
// Passing null for globals loses nothing, because the constructor ignores that parameter.
return new RuleClosure2(closureid, env, null);
}
}
}
