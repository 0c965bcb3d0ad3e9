/*
 * Supplies the zero-argument methods of the two-part statement, chosen by closureid. Id 0 returns
 * a blank placeholder token, id 1 the Using token, and id 2 rebuilds the statement through
 * ToResArrow and UsingOperator. apply runs the chosen body in env adjoined with an empty frame. A
 * call that supplies arguments gets an empty stream, gets the symbol back, or raises an exception.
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
public class TableProcedureClosure : ClosureAtom
{
public Flowable ToResBody(Environment env,Globals globals)
{
// Converts Declaration and Statements separately by applying ToResArrow to each as a one-element
// list, then applies UsingOperator to the two-element list of results; all four names must be
// bound in env.
return ((Flowable)env.lookupVariable(VbSymbolAtoms.UsingOperator)).apply(((Flowable)env.lookupVariable(VbSymbolAtoms.ToResArrow)).apply(((Flowable)env.lookupVariable(VbSymbolAtoms.Declaration)).crossCons(Compound.nil), null, globals).crossCons(((Flowable)env.lookupVariable(VbSymbolAtoms.ToResArrow)).apply(((Flowable)env.lookupVariable(VbSymbolAtoms.Statements)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
}//end ToResBody
public Flowable LprintBody(Environment env,Globals globals)
{
return VisualBasicTokens.UsingAtom;
}//end LprintBody
public Flowable GetStrBody(Environment env,Globals globals)
{
return VisualBasicTokens.BlankPlaceholderAtom;
}//end GetStrBody
/// <summary>
/// Ids 0, 1 and 2 select GetStrBody, LprintBody and ToResBody; any other id leaves both result and
/// argsred null, so apply returns null.
/// </summary>
public int closureid = 0;
public TableProcedureClosure(int cid, Environment env,Globals globals):base(env) 
{
	closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp,Globals globals)
{
Flowable result = null;
Flowable argsred = null;
switch(closureid)
{
case 2:
// Every method takes no arguments; the empty frame is adjoined to the captured env before the body
// runs.
if (args == Compound.nil)
{
argsred = PairFrame.nil;
result = ToResBody(env.adjoin((Frame)argsred.getHead()), globals);
}
else 
argsred = KStream.theEmptyStream;
break;
case 1:
if (args == Compound.nil)
{
argsred = PairFrame.nil;
result = LprintBody(env.adjoin((Frame)argsred.getHead()), globals);
}
else 
argsred = KStream.theEmptyStream;
break;
case 0:
if (args == Compound.nil)
{
argsred = PairFrame.nil;
result = GetStrBody(env.adjoin((Frame)argsred.getHead()), globals);
}
else 
argsred = KStream.theEmptyStream;
break;
}// end switch
// When arguments were supplied, the CallXOperator marker yields the empty stream, any other symbol
// is returned unchanged, and anything else raises OutOfTheLanguageException.
if (argsred == KStream.theEmptyStream)
{
if (exp == VbSymbolAtoms.CallXOperator)
result = KStream.theEmptyStream;
else 
if (exp is SymbolAtom)
result = exp;
else 
throw new OutOfTheLanguageException(exp);
}// end if
return result;
}// end apply
public override ClosureAtom getcopy(Environment env)
{
// The copy keeps the id but captures the given environment; globals can be null because the
// constructor does not store it.
return new TableProcedureClosure(closureid, env, null);
}//end getcopy
}
}
