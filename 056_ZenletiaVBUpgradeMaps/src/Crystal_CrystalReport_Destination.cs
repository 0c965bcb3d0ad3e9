/*
 * Implements a one-argument callable that combines its argument with computed values. apply uses
 * m80 to check the argument count and binds the single argument under xxxx.m68 in a frame over the
 * captured environment. It then applies the function under xxxx.m84 to two cached one-element
 * lists and merges the two results through the function under xxxx.z183. Last, it calls the
 * function under xxxx.z169 with the argument, the string constant xxxxx.m82 and that merged value.
 */
namespace Zenletia.VBUpgrade.Maps
{
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

[Serializable()]
public class Crystal_CrystalReport_Destination : ClosureAtom
{
public Crystal_CrystalReport_Destination(Environment env) : base(env)
{
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment tmpEnv_pgHAWv45VFv4bEWj6jgjaw = null;
Flowable tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw = this.m80(args, tmpEnv_pgHAWv45VFv4bEWj6jgjaw, globals);
// If the argument count is anything other than one, m80 returns the empty-stream sentinel, and the
// call fails with an exception.
if(tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw == KStream.theEmptyStream)
{
throw new Exception("Map out the language");
}
tmpEnv_pgHAWv45VFv4bEWj6jgjaw = env.adjoin((Frame)tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw.getHead());
Flowable op_pgHAWv45VFv4bEWj6jgjaw = tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169);
Flowable str_pgHAWv45VFv4bEWj6jgjaw = tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68);
StringAtom tmpMapToString_pgHAWv45VFv4bEWj6jgjaw = pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m82;
Flowable tmp_pgHAWv45VFv4bEWj6jgjaw = tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z183);
Flowable op_pgHAWv45VFv4bEWj6jgjaw1 = tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m84);
Compound tmpProperty_pgHAWv45VFv4bEWj6jgjaw = pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m86;
// The list (xxxxx.z185) is built once and stored back into the shared static xxxxx.m86. Later
// calls reuse that same Compound, including calls from the other class here that also reads m86.
if(tmpProperty_pgHAWv45VFv4bEWj6jgjaw == null)
tmpProperty_pgHAWv45VFv4bEWj6jgjaw = pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m86 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z185,Compound.nil);
Flowable x_pgHAWv45VFv4bEWj6jgjaw = op_pgHAWv45VFv4bEWj6jgjaw1.apply(tmpProperty_pgHAWv45VFv4bEWj6jgjaw,null,globals);
Flowable op_pgHAWv45VFv4bEWj6jgjaw2 = tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m84);
Compound tmpProperty_pgHAWv45VFv4bEWj6jgjaw1 = pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m88;
// xxxxx.m88, holding (xxxxx.z187), is cached lazily in the same way. Its xxxx.m84 call is deferred
// until the final expression, so it runs after x has been computed.
if(tmpProperty_pgHAWv45VFv4bEWj6jgjaw1 == null)
tmpProperty_pgHAWv45VFv4bEWj6jgjaw1 = pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m88 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z187,Compound.nil);
return op_pgHAWv45VFv4bEWj6jgjaw.apply(str_pgHAWv45VFv4bEWj6jgjaw.crossCons(((Sexp)tmpMapToString_pgHAWv45VFv4bEWj6jgjaw).crossCons(tmp_pgHAWv45VFv4bEWj6jgjaw.apply(x_pgHAWv45VFv4bEWj6jgjaw.crossCons(op_pgHAWv45VFv4bEWj6jgjaw2.apply(tmpProperty_pgHAWv45VFv4bEWj6jgjaw1,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
}

public Flowable m80(Compound exp,Environment env, Globals globals)
{
Frame sexp_pgHAWv45VFv4bEWj6jgjaw = PairFrame.nil;
// This passes only when exp holds exactly one element. The frame then binds xxxx.m68 to that
// element; otherwise the empty stream is returned.
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
sexp_pgHAWv45VFv4bEWj6jgjaw = sexp_pgHAWv45VFv4bEWj6jgjaw.addBinding(new Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68,(Flowable)exp.car));
return sexp_pgHAWv45VFv4bEWj6jgjaw;
}
 return KStream.theEmptyStream;
}
}
}
