/*
 * Type constructor under ParserSymbols.LineRem whose match binds the whole compound as a segment
 * under Parametros, and whose body installs ElementAppendClosure as ResTo. It shares the
 * Parametros name with ElementMatchType. It differs in its base symbol and in which closure, and
 * so which target procedure, it installs.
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
public class ElementPatternType : TypeConstructor {

public static Flowable DefineElementPattern(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor ,new ElementPatternType(env,globals));}
public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo,new ElementAppendClosure(0,env,globals));
;

}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
return AddElementBinding(exp,exp,cframe,env,globals);
}
/// <summary>
/// Returns a single frame holding one binding, so this match never yields the empty stream.
/// Example: matching the compound (a b) binds Parametros to SegmentAtom((a b), nil).
/// </summary>
public Flowable AddElementBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
cframe =cframe.addBinding(new Binding(ParserSymbols.Parametros,new SegmentAtom(exp, Compound.nil)));//Segment
return cframe;

}
/// <summary>
/// Each pattern type here sets type to RCommentStatement and defines itself under that name in e.
/// </summary>
public ElementPatternType(Environment e, Globals g):base(ParserSymbols.LineRem) {
env = e;
globals=g;
type=ParserSymbols.RCommentStatement;
e.defineVariable(ParserSymbols.RCommentStatement,this);
 
 }}
}
