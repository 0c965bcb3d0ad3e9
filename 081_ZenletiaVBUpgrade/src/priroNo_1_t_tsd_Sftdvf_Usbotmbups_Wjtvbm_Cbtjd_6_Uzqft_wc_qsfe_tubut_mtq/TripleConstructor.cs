/*
 * Matches an argument list of exactly three elements and binds them, in order, as Stringvar, Start
 * and StringName. Any other length yields the empty stream. execbody registers QuadClosure methods
 * once per environment, with GetStr as id 0 and ToRes as id 1. It shares the AmpMidbEq functor
 * with QuadConstructor, which takes four elements.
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
public class TripleConstructor : TypeConstructor
{
public static Flowable DefineTriple (SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable (functor, new TripleConstructor (env, globals));
}
public override void execbody (Environment env, Globals globals)
{
if (!env.IsInitialized()) 
{
env.defineMethod (VbSymbols.GetStr, new QuadClosure (0, env, globals));
env.defineMethod (VbSymbols.ToRes, new QuadClosure (1, env, globals));
}
}
public override Flowable match (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// For example (s 1 t) binds Stringvar=s, Start=1 and StringName=t; a four-element list is left to
// QuadConstructor.
if( exp.Length() == 3 ) 
{
cframe = cframe.addBinding (new Binding (VbSymbols.Stringvar,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (VbSymbols.Start,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (VbSymbols.StringName,exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}


public TripleConstructor (Environment e, Globals g) : base (VbSymbols.AmpMidbEq) {env = e;globals = g;type = VbSymbols.VbPredefinedStatement;e.defineVariable (VbSymbols.VbPredefinedStatement,this);}

}
}
