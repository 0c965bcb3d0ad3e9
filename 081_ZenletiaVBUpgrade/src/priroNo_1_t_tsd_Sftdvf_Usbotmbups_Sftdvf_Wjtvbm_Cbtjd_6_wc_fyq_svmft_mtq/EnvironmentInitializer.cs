/*
 * Populates an environment at start-up. It first runs a short program that defines a keyword value
 * and two rule closures and then calls the procedure bound to z133701. Only afterwards does it
 * bind a series of numbered closure instances to symbols, each built on the same env. Every
 * returned Flowable is forced at once with forceAllSolutions. Several symbols receive more than
 * one defineVariable call, so the call order matters.
 */
using System;
using System.Linq.Expressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
	[Serializable()]
	public class EnvironmentInitializer:FileBase
	{
		/// <summary>
		/// Always returns 1; the value says nothing about what the definitions produced.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// RunProgram runs first, so its z133701 call happens before this method has added any of the
// closures below.
RunProgram(env, globals).forceAllSolutions();
// m33702 is defined four times here and m33784 and z133921 three times each, so reordering these
// lines changes which definition of a symbol comes last.
env.defineVariable(Symbols.m33702, new RuleClosure(3, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33702, new QueryClosure(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33722, new QueryClosure(1, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33732, new QueryClosure(2, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33732, new QueryClosure(3, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33784, new CrossProductClosure(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33784, new CrossProductClosure(1, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33784, new CrossProductClosure(2, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33816, new CrossProductClosure(3, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33816, new QueryClosure2(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133885, new QueryClosure2(1, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133887, new QueryClosure2(2, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133921, new QueryClosure2(3, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133921, new IndexedCondition(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133921, new IndexedCondition(1, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133947, new IndexedCondition(2, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133947, new IndexedCondition(3, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m34034, new StreamClosure(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33702, new StreamClosure(1, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.m33702, new StreamClosure(2, env, globals)).forceAllSolutions();
return 1;
}


/// <summary>
/// Returns the z133701 call's result unforced; initialize forces it.
/// </summary>
public Flowable RunProgram(Environment env, Globals globals)
{
// These statements take no env argument; env is changed only by the defineVariable calls further
// down and by the z133701 call.
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
env.defineVariable(Symbols.z133671, Keywords.m33672).forceAllSolutions();
Compound.nil.forceAllSolutions();
// z133673 is defined twice in a row, to RuleClosure 0 and then RuleClosure 1, both before z133701
// runs.
env.defineVariable(Symbols.z133673, new RuleClosure(0, env, globals)).forceAllSolutions();
env.defineVariable(Symbols.z133673, new RuleClosure(1, env, globals)).forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
Compound.nil.forceAllSolutions();
// z133701 is applied to the empty argument list with a null expression, after the three
// definitions above.
return env.lookupVariable(Symbols.z133701).apply(Compound.nil, null, globals);
}

		/// <summary>
		/// Holds no fields; all work happens in initialize.
		/// </summary>
		public EnvironmentInitializer()
		{
		}
	}
}
