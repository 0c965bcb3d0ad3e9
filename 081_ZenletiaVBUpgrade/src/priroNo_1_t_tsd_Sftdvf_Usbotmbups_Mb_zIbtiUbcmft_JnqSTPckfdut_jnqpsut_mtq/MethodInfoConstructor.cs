/*
 * Registers the CMethodInfo type and installs ten methods in its environment, after which match
 * binds the single argument to TheInstance. Four of the methods are MethodInfoClosure2, four are
 * NativeParameterQuery and two are NativeMethodQuery, each numbered from 0 within its own class.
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
	public class MethodInfoConstructor:TypeConstructor
	{ 
public static Flowable DefineMethodInfo(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new MethodInfoConstructor(env, globals)); }
public override void execbody(Environment env,Globals globals) {
// Definitions happen only while the environment is uninitialized. The MethodInfoClosure2 ids 0 to
// 3 must match that class's apply switch. For example, Getnumparams uses id 2, which dispatches to
// TryEvalNumParams.
if (!env.IsInitialized()) {


env.defineMethod(SymbolNames.GetProxy, new MethodInfoClosure2(0, env, globals));
env.defineMethod(SymbolNames.Getinterfaceinfo, new MethodInfoClosure2(1, env, globals));
env.defineMethod(SymbolNames.Getnumparams, new MethodInfoClosure2(2, env, globals));
env.defineMethod(SymbolNames.Getinvokekind, new MethodInfoClosure2(3, env, globals));
env.defineMethod(SymbolNames.Getparam, new NativeParameterQuery(0, env, globals));
env.defineMethod(SymbolNames.Getid, new NativeParameterQuery(1, env, globals));
env.defineMethod(SymbolNames.Isstringtyped, new NativeParameterQuery(2, env, globals));
env.defineMethod(SymbolNames.Getrettype, new NativeParameterQuery(3, env, globals));
env.defineMethod(SymbolNames.Isdefault, new NativeMethodQuery(0, env, globals));
env.defineMethod(SymbolNames.Kgetname, new NativeMethodQuery(1, env, globals));
}}

public override Flowable match(Compound exp,Environment env,Globals globals) {
{Frame bindings = PairFrame.nil;
// This holds only for a one-element list. For example, (m) binds TheInstance to m, while an empty
// or longer list returns the empty stream.
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, exp.car));
return bindings;
}
else
{

return KStream.theEmptyStream;
}}}

/// <summary>
/// The constructor also binds TvbsldCmethodinfo to itself, so that type symbol resolves to this
/// constructor.
/// </summary>
public MethodInfoConstructor(Environment e,Globals g) : base(SymbolNames.VbsldCmethodinfo) {env=e;globals=g;type=SymbolNames.TvbsldCmethodinfo;
e.defineVariable(SymbolNames.TvbsldCmethodinfo,this);
}

    }
}
