/*
 * Sets up an evaluator environment for the rules. initialize first builds the stream returned by
 * BuildMainStream and forces it fully, then binds three more symbols to flowables built over the
 * same env and globals. BuildMainStream forces a run of nil compounds, binds the indentation and
 * depth-first symbols, and ends by applying whatever the environment holds under segment.
 * initialize forces that stream before its own three definitions, so segment runs before this
 * class has bound res->, createaddons and &vb-object; moving those lines above the first call
 * would change what segment can see.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.Literals
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Marked serializable; the class declares no fields of its own, and its work is done through
    /// the env and globals passed in.
    /// </summary>
    [Serializable()]
    public class ExtensibilityModule : FileBase
    {
        
        /// <summary>
        /// Returns 1 once every step has run. Each defineVariable call is followed by
        /// forceAllSolutions on what it returns, so each step is driven through before the next
        /// line starts.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            this.BuildMainStream(env, globals).forceAllSolutions();
            // Every flowable here is built from a bare integer plus the shared env and globals.
            // Across this class the integers in use are IndexedFlowable 0, 1 and 3 and
            // OffsetFlowable 0 and 2, so check that list before adding or changing one.
            env.defineVariable(LispSymbols.ResultArrow, new IndexedFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(LispSymbols.CreateAddons, new OffsetFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(LispSymbols.VbObjectMarker, new OffsetFlowable(2, env, globals)).forceAllSolutions();
            return 1;
        }
        
        /// <summary>
        /// Precondition: env must already bind segment, because the last line looks it up and
        /// applies it. The returned Flowable is that application, not yet forced; initialize forces
        /// it.
        /// </summary>
        public Flowable BuildMainStream(Environment env, Globals globals)
        {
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
            // Binds *deff-identation* to the shared ToolTypeAtoms.EmptyString atom before the
            // segment lookup, so the binding exists when segment is applied.
            env.defineVariable(LispSymbols.DeffIndentation, ToolTypeAtoms.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // eval-depth-first is defined twice in a row, first over IndexedFlowable 0 and then
            // over IndexedFlowable 1. Which one later lookups see depends on how defineVariable
            // treats a repeated name, so keep this order.
            env.defineVariable(LispSymbols.EvalDepthFirst, new IndexedFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(LispSymbols.EvalDepthFirst, new IndexedFlowable(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Calls segment with the empty list as its arguments, null as the second argument and
            // globals passed through; the Flowable it returns goes back to initialize.
            return env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals);
        }
    }
}
