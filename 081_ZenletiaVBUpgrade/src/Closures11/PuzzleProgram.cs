/*
 * Registers a set of named handlers in the interpreter environment it is given. `initialize` first
 * calls `DefineRules`, which binds an indentation variable and two `EvalDepthFirst` handlers, then
 * applies the `Segment` entry. After that, `initialize` builds one long argument list: `MapsTable`
 * followed by 35 entries. Each entry pairs a `VisualBasicAliasTable` name with a handler: either a
 * closure object made with an index from 0 to 3, or the result of `LogFunNotSupportedInWfcFunc` on
 * a cached compound. This list is passed to `IncludeValuesInTable`. Every closure captures the
 * same `env` and `globals`, so it sees the bindings made in `DefineRules`.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures11
{
	/// <summary>
	/// The class holds no fields of its own, so the state it sets up lives in the supplied
	/// environment and in static members of `VisualBasicAliasTable`.
	/// </summary>
	[Serializable]
	public class PuzzleProgram:Zenletia.Kablok.Runtime.utils.FileBase
	{

		/// <summary>
		/// Entry point that wires up the environment; callers can expect only the constant 1 back,
		/// and any failure surfaces as an exception from the runtime calls.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is a separate statement and completes before the table list is built. The
			// indentation value and both `EvalDepthFirst` handlers are therefore bound, and the
			// `Segment` result forced, before any closure below is created.
			DefineRules(env, globals).forceAllSolutions();
			// The chained `crossCons` calls nest right to left into one list: `MapsTable` first,
			// then 29 entries written inline, then the six from `BuildCenterRules`. That last
			// group already ends in `Compound.nil`, so it closes the whole list. Each entry is
			// `ListStar` applied to a two-element list of name and handler. Four names get a
			// `LogFunNotSupportedInWfcFunc` result in place of a closure. Its argument is a
			// `VisualBasicAliasTable` static compound that is created on the first run and reused
			// on later runs, so calling `initialize` twice reuses the same compound objects.
			env.lookupVariable(KeywordSymbols.IncludeValuesInTable).apply(env.lookupVariable(KeywordSymbols.MapsTable).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIMEStatusFunctionName).crossCons((env.lookupVariable(KeywordSymbols.LogFunNotSupportedInWfcFunc).apply((VisualBasicAliasTable.IMEStatusCompound = (VisualBasicAliasTable.IMEStatusCompound==null?new Compound(VisualBasicAliasTable.IMEStatusName, Compound.nil):VisualBasicAliasTable.IMEStatusCompound)), null, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaHiddenInputName).crossCons((new QueryClosure(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaHiddenInputBName).crossCons((env.lookupVariable(KeywordSymbols.LogFunNotSupportedInWfcFunc).apply((VisualBasicAliasTable.InputBCompound = (VisualBasicAliasTable.InputBCompound==null?new Compound(VisualBasicAliasTable.InputBShortName, Compound.nil):VisualBasicAliasTable.InputBCompound)), null, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaHiddenInputBDollarName).crossCons((env.lookupVariable(KeywordSymbols.LogFunNotSupportedInWfcFunc).apply((VisualBasicAliasTable.IifCompound = (VisualBasicAliasTable.IifCompound==null?new Compound(VisualBasicAliasTable.InputBDollarName, Compound.nil):VisualBasicAliasTable.IifCompound)), null, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaInStrBFunctionName).crossCons((new RuleClosure(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaInStrRevFunctionName).crossCons((new RuleClosure(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaConversionIntName).crossCons((new RuleClosure(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIpmtFunctionName).crossCons((new RuleClosure(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIrrFunctionName).crossCons((new StreamClosure2(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIsArrayFunctionName).crossCons((new StreamClosure2(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIsEmptyFunctionName).crossCons((new StreamClosure2(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaIsErrorFunctionName).crossCons((new StreamClosure2(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLCaseDollarName).crossCons((new QueryClosure2(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLeftFunctionName).crossCons((new QueryClosure2(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLeftBFunctionName).crossCons((new QueryClosure2(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLeftBDollarName).crossCons((env.lookupVariable(KeywordSymbols.LogFunNotSupportedInWfcFunc).apply((VisualBasicAliasTable.ControlArrayCompound = (VisualBasicAliasTable.ControlArrayCompound==null?new Compound(VisualBasicAliasTable.LeftBDollarName, Compound.nil):VisualBasicAliasTable.ControlArrayCompound)), null, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbGlobalLoadFunctionName).crossCons((new QueryClosure2(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbGlobalPrintersName).crossCons((new QueryClosure3(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbGlobalClipboardName).crossCons((new QueryClosure3(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLofFunctionName).crossCons((new QueryClosure3(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaLocFunctionName).crossCons((new QueryClosure3(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMinuteFunctionName).crossCons((new ContinuationClosure(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMirrFunctionName).crossCons((new ContinuationClosure(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMkDirFunctionName).crossCons((new ContinuationClosure(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMonthFunctionName).crossCons((new ContinuationClosure(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMonthNameFunctionName).crossCons((new StreamClosure(0, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaMsgBoxFunctionName).crossCons((new StreamClosure(1, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.NameKey).crossCons((new StreamClosure(2, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaDateTimeNowName).crossCons((new StreamClosure(3, env, globals)).crossCons(Compound.nil)), null, globals)).
			crossCons(BuildCenterRules(env, globals))))))))))))))))))))))))))))))), null, globals).forceAllSolutions();
			// The value does not depend on what the table update or `Segment` produced.
			return 1;
		}

		/// <summary>
		/// Builds the last six table entries, in the same name-plus-handler shape used in
		/// `initialize`, as a list ending in `Compound.nil`. `initialize` can therefore append it
		/// directly as the tail of its argument list. This method forces nothing itself; the
		/// entries are evaluated as part of the `IncludeValuesInTable` call they are passed into.
		/// </summary>
		public Flowable BuildCenterRules(Environment env, Globals globals)
		{
			// Handler order follows the list: `DelayedFormClosure` indices 0 to 3 go to `Nper`,
			// `Npv`, `Partition` and `Pmt`, then `PatternMatchClosure` 0 and 1 go to `Ppmt` and
			// `Pv`. Changing an index changes which behaviour a name receives.
			return env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaNperName).crossCons((new DelayedFormClosure(0, env, globals)).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaNpvName).crossCons((new DelayedFormClosure(1, env, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaPartitionFunctionName).crossCons((new DelayedFormClosure(2, env, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaPmtName).crossCons((new DelayedFormClosure(3, env, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaPpmtName).crossCons((new PatternMatchClosure(0, env, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(KeywordSymbols.ListStar).apply((VisualBasicAliasTable.VbaPvName).crossCons((new PatternMatchClosure(1, env, globals)).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))))));
		}

		/// <summary>
		/// Makes the environment bindings that later table entries rely on, then returns the
		/// unforced result of applying `Segment`. `initialize` forces that result immediately.
		/// </summary>
		public Flowable DefineRules(Environment env, Globals globals)
		{
			// Each of these statements forces the shared empty compound and binds nothing. The
			// only definitions this method makes are the three `defineVariable` calls below, so
			// removing or reordering these lines leaves the bindings unchanged.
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
			(env.defineVariable(KeywordSymbols.DeffIdentation, VisualBasicAliasTable.EmptyStringValue)).forceAllSolutions();
			// The indentation variable is bound to `VisualBasicAliasTable.EmptyStringValue` above,
			// ahead of both `EvalDepthFirst` handlers. Any closure created afterwards with this
			// `env` can look up both kinds of binding.
			Compound.nil.forceAllSolutions();
			(env.defineVariable(KeywordSymbols.EvalDepthFirst, new QueryClosure(0, env, globals))).forceAllSolutions();
			(env.defineVariable(KeywordSymbols.EvalDepthFirst, new QueryClosure(1, env, globals))).forceAllSolutions();
			// These steps run after both evaluation-order definitions, so both handlers are bound, as
			// clauses tried in order, when the segment entry is applied.
			Compound.nil.forceAllSolutions();
			// Like the earlier empty-compound steps, these force `Compound.nil` and add no
			// bindings before `Segment` is looked up.
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// `Segment` receives `Compound.nil` as its argument list and `null` as the second
			// argument, the same call shape every `apply` in this file uses. Because this runs
			// last, `Segment` is resolved in an environment that already holds the indentation
			// value and both `EvalDepthFirst` handlers.
			return env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
		}

	}
}
