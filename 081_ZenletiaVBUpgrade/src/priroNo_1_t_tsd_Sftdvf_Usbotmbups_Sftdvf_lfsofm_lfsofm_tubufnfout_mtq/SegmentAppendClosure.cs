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
public class SegmentAppendClosure : ClosureAtom {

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
result = ExpandSegmentArgs(env.adjoin((Frame)endstream.getHead()),globals);

}
else
{
endstream = KStream.theEmptyStream;

}
}break;
}
// Example: args non-nil and exp a SymbolAtom other than CallXOperator returns exp unchanged. If
// exp is CallXOperator, the empty stream is returned, and a non-symbol exp throws
// OutOfTheLanguageException.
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
public Flowable ExpandSegmentArgs(Environment env, Globals globals){
// crossAppend(Compound.nil) is applied to the Strings value before it becomes the argument list.
// The target's apply receives null as its exp.
return env.lookupVariable(ParserSymbols.TodoTarget).apply(env.lookupVariable(ParserSymbols.Strings).crossAppend(Compound.nil), null, globals);
}

public override ClosureAtom getcopy(Environment env)
{
return new SegmentAppendClosure(closureid,env,null);
}
public int closureid = 0;
public SegmentAppendClosure(int cid,Environment env, Globals globals):base(env) {
closureid=cid;
}}
}
