/*
 * Runs a fixed start-up sequence against one environment and globals pair. initialize calls
 * RunLookup, then CreateStream, then five operator evaluations, each on its own symbol. It calls
 * forceAllSolutions on every result. RunLookup and CreateStream return the Flowable that
 * initialize then forces.
 */
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEjn_mtq {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    [Serializable()]
    public class Bootstrapper : FileBase {
        
        /// <summary>
        /// An exception from any step propagates and skips the remaining steps. Otherwise 1 is
        /// returned, whatever the steps produced.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            RunLookup(env, globals).forceAllSolutions();
            CreateStream(env, globals).forceAllSolutions();
            // Each of the five operators is evaluated against the same env and globals, so
            // anything the earlier steps put there is visible to them.
            ProjectionOperator.Evaluate(SymbolAtoms.DimListSymbol, env, globals).forceAllSolutions();
            JoinOperator.Evaluate(SymbolAtoms.DimNewSymbol, env, globals).forceAllSolutions();
            SortOperator.Evaluate(SymbolAtoms.DimSymbol, env, globals).forceAllSolutions();
            GroupOperator.Evaluate(SymbolAtoms.DimArraySymbol, env, globals).forceAllSolutions();
            FilterOperator.Evaluate(SymbolAtoms.ConstDeclSymbol, env, globals).forceAllSolutions();
            return 1;
        }
        
        /// <summary>
        /// Forces nil and a new EnvironmentSexp over env and globals. Then it returns an unforced
        /// ResultStream over the same pair.
        /// </summary>
        public Flowable CreateStream(Environment env, Globals globals) {
            Compound.nil.forceAllSolutions();
            new EnvironmentSexp(env, globals).forceAllSolutions();
            return new ResultStream(env, globals);
        }
        
        /// <summary>
        /// Forces Compound.nil twenty-two times before doing the lookup.
        /// </summary>
        public Flowable RunLookup(Environment env, Globals globals) {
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
            // The value bound to SegmentSymbol in env is applied with nil as its argument, null in
            // the middle position, and globals. Its Flowable is returned for initialize to force.
            return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
        }
    }
}
