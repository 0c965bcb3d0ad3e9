/*
 * Registers the CElemDesc type with the evaluator and installs its four methods as ElemDescClosure
 * instances numbered 0 to 3. match binds exactly one argument to TheInstance, which every closure
 * reads back when it runs.
 */
using System;
using VBSLD;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	[Serializable()]
	public class ElemDescConstructor:TypeConstructor
	{ 
public static Flowable DefineElemDesc(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new ElemDescConstructor(env, globals)); }
public override void execbody(Environment env,Globals globals) {
// Methods are defined only while the environment is uninitialized. Each id here must agree with
// the switch in ElemDescClosure.apply.
if (!env.IsInitialized()) {


env.defineMethod(SymbolNames.Getname, new ElemDescClosure(0, env, globals));
env.defineMethod(SymbolNames.Isvariantfromax, new ElemDescClosure(1, env, globals));
env.defineMethod(SymbolNames.Isolecolorfromax, new ElemDescClosure(2, env, globals));
env.defineMethod(SymbolNames.Getvbtypeinfo, new ElemDescClosure(3, env, globals));
}}

public override Flowable match(Compound exp,Environment env,Globals globals) {
{Frame bindings = PairFrame.nil;
// This is true only for a list of exactly one element. For example, (x) binds TheInstance to x,
// while () or (x y) yield the empty stream.
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, exp.car));
return bindings;
}
else
{

return KStream.theEmptyStream;
}}}

/// <summary>
/// The constructor also binds TvbsldCelemdesc to itself in e, so the type symbol resolves to this
/// constructor.
/// </summary>
public ElemDescConstructor(Environment e,Globals g) : base(SymbolNames.VbsldCelemdesc) {env=e;globals=g;type=SymbolNames.TvbsldCelemdesc;
e.defineVariable(SymbolNames.TvbsldCelemdesc,this);
}

    }
}
