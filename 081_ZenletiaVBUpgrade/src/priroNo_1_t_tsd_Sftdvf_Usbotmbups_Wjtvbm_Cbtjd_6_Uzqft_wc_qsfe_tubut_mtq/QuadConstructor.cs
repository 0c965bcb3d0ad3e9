/*
 * Matches an argument list of exactly four elements and binds them, in order, as Stringvar, Start,
 * Length and StringName in a new frame. Any other length yields the empty stream. execbody
 * registers ResultClosure methods once per environment, with GetStr as id 0 and ToRes as id 1.
 * TripleConstructor uses the same AmpMidbEq functor and differs only in taking three elements.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
[Serializable]
public class QuadConstructor : TypeConstructor
{
public static Flowable DefineQuad (SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable (functor, new QuadConstructor (env, globals));
}
public override void execbody (Environment env, Globals globals)
{
if (!env.IsInitialized()) 
{
env.defineMethod (VbSymbols.GetStr, new ResultClosure (0, env, globals));
env.defineMethod (VbSymbols.ToRes, new ResultClosure (1, env, globals));
}
}
public override Flowable match (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// For example (s 1 2 t) binds Stringvar=s, Start=1, Length=2 and StringName=t; (s 1 t) yields no
// match here.
if( exp.Length() == 4 ) 
{
cframe = cframe.addBinding (new Binding (VbSymbols.Stringvar,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (VbSymbols.Start,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (VbSymbols.Length,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (VbSymbols.StringName,exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}


public QuadConstructor (Environment e, Globals g) : base (VbSymbols.AmpMidbEq) {env = e;globals = g;type = VbSymbols.VbPredefinedStatement;e.defineVariable (VbSymbols.VbPredefinedStatement,this);}

}
}
