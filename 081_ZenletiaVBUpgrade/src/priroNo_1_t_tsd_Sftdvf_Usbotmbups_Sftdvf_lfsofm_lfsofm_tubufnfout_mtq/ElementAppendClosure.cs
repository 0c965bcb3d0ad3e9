/*
 * Closure that ElementPatternType installs as its ResTo method. Called with no arguments, it
 * applies the LineRemTarget procedure to the segment bound to Parametros. With other arguments it
 * returns the empty stream, returns exp itself or throws, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
[System.Serializable]
public class ElementAppendClosure : ClosureAtom {

/// <summary>
/// Only closureid 0 is handled; any other id leaves both locals null, so null comes back. The
/// (object) casts make each comparison a reference-identity test, so a distinct but equal nil
/// compound would not count as Compound.nil.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable endstream = null;
switch(closureid)
{
case 0:
{
if((object)(args) == (object)(Compound.nil))
{
endstream = PairFrame.nil;
result = ExpandElementSegment(env.adjoin((Frame)endstream.getHead()),globals);

}
else
{
endstream = KStream.theEmptyStream;

}
}break;
}
// This branch is reached when args was not Compound.nil. CallXOperator is tested before the
// general SymbolAtom case, so it yields the empty stream even if it is itself a symbol.
if ((object)endstream == (object)KStream.theEmptyStream)
{
if ((object)exp == (object)ParserSymbols.CallXOperator)
{
result = KStream.theEmptyStream;

}
else if(exp is SymbolAtom)
{
result = exp;

}
else
{
throw new OutOfTheLanguageException(exp);
}

}
return result;

}
public Flowable ExpandElementSegment(Environment env, Globals globals){
return env.lookupVariable(ParserSymbols.LineRemTarget).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
}

public override ClosureAtom getcopy(Environment env)
{
return new ElementAppendClosure(closureid,env,null);
}
public int closureid = 0;
public ElementAppendClosure(int cid,Environment env, Globals globals):base(env) {
closureid=cid;
}}
}
