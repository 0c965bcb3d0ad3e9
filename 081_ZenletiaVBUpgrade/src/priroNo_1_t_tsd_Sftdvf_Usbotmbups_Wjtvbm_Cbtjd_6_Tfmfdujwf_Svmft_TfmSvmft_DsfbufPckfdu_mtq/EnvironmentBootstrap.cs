/*
 * Loads a fixed set of definitions into a runtime environment, in one set order. The single method
 * binds symbols to numbered DefinitionStream, RuleClosure, RuleClosure2 and ProcedureStream
 * objects, runs one call that applies a looked-up value, and builds a CreateObjectRule. Every
 * object gets the same env and globals, and several symbols are bound more than once.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
    [System.Serializable]
	public class EnvironmentBootstrap : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Each step is forced with forceAllSolutions before the next one starts. Later steps may
		/// rely on bindings made earlier, so keep this order.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.m165894, new DefinitionStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m165894, new DefinitionStream(1, env, globals))).forceAllSolutions();
			// Applies the value bound to m165974, passed through MUtils.the_sexecuting with
			// z1165973, to a two-element list ending in Compound.nil. The list holds
			// ConstantAtoms.z1165975 and then DefinitionStream 2, and null is passed as apply's
			// second argument.
			MUtils.the_sexecuting(SymbolNames.z1165973, env.lookupVariable(SymbolNames.m165974)).apply(((
						Sexp)ConstantAtoms.z1165975)
					.crossCons(((Sexp)new DefinitionStream(2, env, globals))
						.crossCons(Compound.nil)
					), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m165980, new DefinitionStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.z1165997, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.z1166015, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)new CreateObjectRule(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m166052, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m166052, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m166052, new RuleClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.z1166091, new RuleClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.z1166091, new RuleClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m166100, new RuleClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.m165980, new ProcedureStream(0, env, globals))).forceAllSolutions();
			// Returns 1 in every case, because no step's result is checked.
			return 1;
		}
	}
}
