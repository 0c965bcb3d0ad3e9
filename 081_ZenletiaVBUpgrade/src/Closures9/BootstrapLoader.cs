/*
 * Bootstraps an environment by forcing a series of definitions in order, then starting whatever is
 * bound to the entry symbol. Each statement forces its value with forceAllSolutions, so it
 * completes before the next statement runs. EmptyPlaceholderSymbol is bound to
 * ControlTypeMappings.EmptyPlaceholder. LoaderClosureSymbol is defined twice, first with a
 * LoaderClosure of id 0 and then with one of id 1, and both capture env and globals.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Closures9
{
	public partial class BootstrapLoader : FileBase
	{
		/// <summary>
		/// Defines variables directly in the env passed in, so callers must pass the environment
		/// the entry point is meant to see. Both LoaderClosure definitions target the same symbol,
		/// so the value that later lookups get depends on how env treats a repeated define.
		/// </summary>
		public Flowable Run(Environment env, Globals globals)
		{
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (env.defineVariable( BootstrapSymbols.EmptyPlaceholderSymbol, ControlTypeMappings.EmptyPlaceholder ) as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (env.defineVariable( BootstrapSymbols.LoaderClosureSymbol, new LoaderClosure(0, env, globals) 	) as Sexp).forceAllSolutions();
            (env.defineVariable( BootstrapSymbols.LoaderClosureSymbol, new LoaderClosure(1, env, globals) 	) as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
            (Compound.nil as Sexp).forceAllSolutions();
			// Run defines no entry itself, so EntrySymbol must already be bound in env, or be
			// bound by one of the forced steps above. The entry is applied to an empty argument
			// list with a null expression, and its stream becomes Run's result.
			return env.lookupVariable(BootstrapSymbols.EntrySymbol).apply(Compound.nil, null, globals);
		}
	}
}
