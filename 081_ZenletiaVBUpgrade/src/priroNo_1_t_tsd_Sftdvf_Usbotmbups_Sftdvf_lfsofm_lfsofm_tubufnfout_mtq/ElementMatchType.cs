/*
 * Type constructor under ParserSymbols.Rem whose match always succeeds, binding the whole matched
 * compound as a segment under Parametros in a fresh frame. Its body installs HeadAppendClosure as
 * ResTo, which reads that binding back through Parametros when invoked with no arguments.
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
public class ElementMatchType : TypeConstructor {

/// <summary>
/// Registers the new type under functor. The constructor has already registered it under
/// RCommentStatement, so it ends up defined under both names.
/// </summary>
public static Flowable DefineElementMatch(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor ,new ElementMatchType(env,globals));}
/// <summary>
/// The IsInitialized guard means ResTo is defined only while env reports itself uninitialized.
/// </summary>
public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo,new HeadAppendClosure(0,env,globals));
;

}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
return AddElementMatchBinding(exp,exp,cframe,env,globals);
}
public Flowable AddElementMatchBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
cframe =cframe.addBinding(new Binding(ParserSymbols.Parametros,new SegmentAtom(exp, Compound.nil)));//Segment
return cframe;

}
public ElementMatchType(Environment e, Globals g):base(ParserSymbols.Rem) {
env = e;
globals=g;
type=ParserSymbols.RCommentStatement;
e.defineVariable(ParserSymbols.RCommentStatement,this);
 
 }}
}
