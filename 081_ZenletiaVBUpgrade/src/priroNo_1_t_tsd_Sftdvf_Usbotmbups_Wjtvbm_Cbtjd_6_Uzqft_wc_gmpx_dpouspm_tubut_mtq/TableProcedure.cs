/*
 * Defines a two-part statement type registered under UsingMarker. Its match accepts a list of
 * exactly two elements, binding them as Declaration and Statements. execbody installs
 * TableProcedureClosure instances for GetStr, Lprint and ToRes once per environment, with ids 0 to
 * 2 selecting their bodies.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[Serializable()]
public class TableProcedure : TypeConstructor
{
public static Flowable Create(SymbolAtom functor,Environment env,Globals globals)
{
return env.defineVariable(functor, new TableProcedure(env,globals));
}
public override void execbody(Environment env,Globals globals)
{
if (!env.IsInitialized())
{
env.defineMethod(VbSymbolAtoms.GetStr, new TableProcedureClosure(0,env,globals));
env.defineMethod(VbSymbolAtoms.Lprint, new TableProcedureClosure(1,env,globals));
env.defineMethod(VbSymbolAtoms.ToRes, new TableProcedureClosure(2,env,globals));
}// end if
}//end void
public override Flowable match(Compound exp,Environment env,Globals globals)
{
Frame bfstore = PairFrame.nil;
// Any other length, including an empty list, fails with the empty stream. Example: (d (s1 s2))
// binds Declaration=d and Statements=(s1 s2).
if (exp.Length() == 2)
{
bfstore = bfstore.addBinding(new Binding(VbSymbolAtoms.Declaration,exp.car));
exp = exp.cdr;
bfstore = bfstore.addBinding(new Binding(VbSymbolAtoms.Statements,exp.car));
exp = exp.cdr;
return bfstore;
}
else 
return KStream.theEmptyStream;
}//end match
/// <summary>
/// Registers under UsingMarker with type PredefinedStatement and binds PredefinedStatement in e to
/// this instance.
/// </summary>
public TableProcedure(Environment e, Globals g):base(VbSymbolAtoms.UsingMarker) 
{
	env = e;
	globals = g;
	type = VbSymbolAtoms.PredefinedStatement;
	e.defineVariable(VbSymbolAtoms.PredefinedStatement,this);
}
}
}
