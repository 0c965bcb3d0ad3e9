/*
 * Prepares an environment at start-up by forcing a long, fixed sequence of evaluations, most of
 * them on the empty compound, with a few variable definitions placed at set points in that
 * sequence. DefIndentationSymbol is bound to an empty string. EvalDepthFirstSymbol is then defined
 * with a MapSegmentClosure of id 0 and afterwards with one of id 1, both built over the same env
 * and globals. Last, SegmentSymbol is looked up in env and applied to an empty argument list.
 * Nothing in this method defines that symbol, so it must already resolve to an applicable value in
 * env when initialize runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using parser = Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq
{
	/// <summary>
	/// Holds no fields of its own. All effects of initialize land in the Environment passed to it.
	/// </summary>
	[Serializable]
	public class EnvironmentBootstrap: Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// Each statement casts its value to Sexp and calls forceAllSolutions before the next
		/// statement starts, so the definitions happen strictly in source order. Reordering them
		/// changes which value is defined first for a symbol. The globals argument is handed both
		/// to the closures created here and to the final apply, so it must be the instance that
		/// later evaluation uses.
		/// </summary>
		public System.Int32 initialize (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)env.defineVariable(SymbolNames.DefIndentationSymbol,(Flowable)EmptyStrings.EmptyString)).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirstSymbol,(Flowable)new MapSegmentClosure(0,env,globals))).forceAllSolutions();
			((parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirstSymbol,(Flowable)new MapSegmentClosure(1,env,globals))).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			((parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil).forceAllSolutions();
			// The call passes Compound.nil as the arguments and null as exp. Its result is forced
			// and then discarded, so only its side effects on the environment or globals matter to
			// callers.
			env.lookupVariable(SymbolNames.SegmentSymbol).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions
				.compounds.Compound.nil,(Flowable)null,globals).forceAllSolutions();
			// Every path that reaches here returns 1. If a call above throws, the method ends
			// without returning a value.
			return (Int32)1;
		}

	}
}
