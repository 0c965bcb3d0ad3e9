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
public class SegmentPatternType : TypeConstructor {

public static Flowable DefineSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor ,new SegmentPatternType(env,globals));}
/// <summary>
/// ResTo is defined only while env reports itself uninitialized.
/// </summary>
public override void execbody(Environment env, Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.ResTo,new SegmentAppendClosure(0,env,globals));
;

}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
// Starts from the empty frame PairFrame.nil, so the result holds only the Strings binding.
Frame cframe = PairFrame.nil;
return AddSegmentBinding(exp,exp,cframe,env,globals);
}
public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
cframe =cframe.addBinding(new Binding(ParserSymbols.Strings,new SegmentAtom(exp, Compound.nil)));//Segment
return cframe;

}
/// <summary>
/// Besides storing env and globals, the constructor defines itself under RCommentStatement in e, a
/// side effect of every construction.
/// </summary>
public SegmentPatternType(Environment e, Globals g):base(ParserSymbols.Todo) {
env = e;
globals=g;
type=ParserSymbols.RCommentStatement;
e.defineVariable(ParserSymbols.RCommentStatement,this);
 
 }}
}
