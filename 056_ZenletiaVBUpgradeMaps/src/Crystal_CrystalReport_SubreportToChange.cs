/*
 * Implements a one-argument callable. apply uses m100 to confirm a single argument, binds it under
 * xxxx.m68 in a frame over the closure's environment, and then calls the function under xxxx.z169.
 * That call receives the bound value and the constant xxxxx.m102.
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
public class Crystal_CrystalReport_SubreportToChange : ClosureAtom
{
public Crystal_CrystalReport_SubreportToChange(Environment env) : base(env)
{
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment tmpEnv_pgHAWv45VFv4bEWj6jgjaw = null;
Flowable tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw = this.m100(args, tmpEnv_pgHAWv45VFv4bEWj6jgjaw, globals);
// m100 returns the empty-stream sentinel for any argument count but one. That outcome is turned
// into an exception here.
if(tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw == KStream.theEmptyStream)
{
throw new Exception("Map out the language");
}
tmpEnv_pgHAWv45VFv4bEWj6jgjaw = env.adjoin((Frame)tmpFindUnion_pgHAWv45VFv4bEWj6jgjaw.getHead());
// The call list is built with crossCons onto Compound.nil, so the bound argument comes ahead of
// xxxxx.m102.
return tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(tmpEnv_pgHAWv45VFv4bEWj6jgjaw.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Sexp)pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m102).crossCons(Compound.nil)),null,globals);
}

public Flowable m100(Compound exp,Environment env, Globals globals)
{
Frame sexp_pgHAWv45VFv4bEWj6jgjaw = PairFrame.nil;
// This is true only for a one-element list. (a) yields a frame binding xxxx.m68 to a, while () or
// (a b) yields the empty stream.
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
{
sexp_pgHAWv45VFv4bEWj6jgjaw = sexp_pgHAWv45VFv4bEWj6jgjaw.addBinding(new Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68,(Flowable)exp.car));
return sexp_pgHAWv45VFv4bEWj6jgjaw;
}
 return KStream.theEmptyStream;
}
}
}
