/*
 * Gives a Scale statement type three zero-argument methods, GetStr, Lprint and ToRes.
 * ScaleStatementType registers itself under PredefinedStatementSymbol when constructed, and its
 * execbody binds one ScaleStatementMethods closure per method, only while the environment reports
 * itself uninitialised. Each closure carries an id (0, 1 or 2) that apply uses to choose which
 * method body to run. Type matching succeeds only for an empty argument list.
 */
using System;
using System.Runtime.Remoting.Messaging;
using Zenletia.Kablok.Runtime.parser;
using runtime = Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
#line 1 "objects.kawa"
[Serializable()]
public class ScaleStatementMethods : runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Works from the inside out: Me applied to nil, and Id applied to the cached one-item list holding
/// ScaleText, go to Dot. Dot's result and ParamList applied to nil go to CallAmp. CallAmp's result
/// goes to ResArrow. ScaleCache is built on first use and reused after that.
/// </summary>
public runtime.evaluator.streams.Flowable ToResMethod(runtime.evaluator.environments.Environment env, runtime.evaluator.Globals globals)
{
return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.MeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(Literals.ScaleCache!=null?Literals.ScaleCache:Literals.ScaleCache=new Compound(Literals.ScaleText, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}
public runtime.evaluator.streams.Flowable LprintMethod(runtime.evaluator.environments.Environment env, runtime.evaluator.Globals globals)
{
return Literals.ScaleText.apply(Compound.nil, null, globals);
}
public runtime.evaluator.streams.Flowable GetStrMethod(runtime.evaluator.environments.Environment env, runtime.evaluator.Globals globals)
{
return Literals.EmptyText;
}
    #line default
/// <summary>
/// Selects the body in apply: 0 is GetStr, 1 is Lprint and 2 is ToRes, matching the ids execbody
/// registers.
/// </summary>
public int closureid = 0;
public ScaleStatementMethods(int cid, runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
this.closureid = cid;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A body runs only when args is nil. With any arguments, ids 0 to 2 break out of the switch to the
// exp checks below, while an unknown id returns null at once.
switch(closureid)
{
case 2:
{
if(args==Compound.nil)
{
var myframe = PairFrame.nil;
// The method binds no parameters, so the body runs in env adjoined with the head of PairFrame.nil.
var frame0 = env.adjoin((Frame)(object)myframe.getHead());
return ToResMethod(frame0, globals);
}
}
break;
case 1:
{
if(args==Compound.nil)
{
var myframe = PairFrame.nil;
var frame0 = env.adjoin((Frame)(object)myframe.getHead());
return LprintMethod(frame0, globals);
}
}
break;
case 0:
{
if(args==Compound.nil)
{
var myframe = PairFrame.nil;
var frame0 = env.adjoin((Frame)(object)myframe.getHead());
return GetStrMethod(frame0, globals);
}
}
break;
default:
return null;
}
// Reached only with non-empty args: CallXOperatorSymbol gives the empty stream, any other symbol
// is returned as-is, and anything else throws.
if(exp==Symbols.CallXOperatorSymbol)
return runtime.evaluator.streams.KStream.theEmptyStream;
else if(exp is runtime.parser.sexpressions.atoms.SymbolAtom)
return exp;
else
throw new OutOfTheLanguageException(exp);
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
// Keeps the same id but binds the new env; passing null globals is harmless because the
// constructor does not use that parameter.
return new ScaleStatementMethods(this.closureid, env, null);
}
}
#line 1 "objects.kawa"
[Serializable()]
public class ScaleStatementType : runtime.parser.sexpressions.atoms.TypeConstructor
{
public static runtime.evaluator.streams.Flowable Define(runtime.parser.sexpressions.atoms.SymbolAtom functor, runtime.evaluator.environments.Environment env, runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, new ScaleStatementType(env, globals));
}
    #line default
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!env.IsInitialized())
{
// The ids given here must match the switch cases in ScaleStatementMethods.apply.
env.defineMethod(Symbols.GetStrSymbol, new ScaleStatementMethods(0, env, globals));
env.defineMethod(Symbols.LprintSymbol, new ScaleStatementMethods(1, env, globals));
env.defineMethod(Symbols.ToResSymbol, new ScaleStatementMethods(2, env, globals));
}
}
    #line 3 "objects.kawa"
public override runtime.evaluator.streams.Flowable match(runtime.parser.sexpressions.compounds.Compound exp, runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
var frame = PairFrame.nil;
// An empty expression matches and yields the empty PairFrame; any other expression yields the
// empty stream, meaning no match.
if(exp==Compound.nil)
return frame;
else
return runtime.evaluator.streams.KStream.theEmptyStream;
}
    #line default
public ScaleStatementType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Symbols.ScaleSymbol)
{
env = e;
globals = g;
type = Symbols.PredefinedStatementSymbol;
// Constructing the type also binds it in e under PredefinedStatementSymbol, so each new instance
// replaces or adds that binding there.
e.defineVariable(Symbols.PredefinedStatementSymbol, this);
}
}
}
