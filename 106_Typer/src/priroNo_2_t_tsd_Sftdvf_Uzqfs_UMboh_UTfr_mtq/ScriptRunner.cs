/*
 * Runs a script's setup against one environment and globals. initialize first looks up a variable
 * and applies it to an empty argument list, then forces a lazy stream built over the same
 * environment, then runs the interpreter call for a fixed symbol. It forces every solution of each
 * step before the next begins.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq;
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfr_mtq {

[System.Serializable()]
public class ScriptRunner:FileBase {
/// <summary>
/// Always returns 1. Each step runs to completion before the next starts, so the lookup-and-apply
/// step finishes first.
/// </summary>
public int initialize(Environment env, Globals globals) { 
LookupAndApply(env, globals).forceAllSolutions();
BuildPipeline(env, globals).forceAllSolutions();
Interpreter.m19480(Symbols2.z119565, env, globals).forceAllSolutions();
return 1; }
/// <summary>
/// The environment wrapper is forced here, but the returned stream is not; the caller forces it.
/// </summary>
public Flowable BuildPipeline(Environment env, Globals globals) { 
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)(new EnvironmentSexp(env, globals))).forceAllSolutions();
return (new LazyStream(env, globals)); }
public Flowable LookupAndApply(Environment env, Globals globals) { 
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
// The function comes from env, so this symbol must already be bound there; it is applied with nil
// arguments and the shared globals.
return (env.lookupVariable(Symbols2.z119449).apply(Compound.nil,null, globals)); }
}
}
