/*
 * Sets up a module's definitions in a shared environment, one forced step at a time. `initialize`
 * first runs `DefineCoreVariables` and forces the stream it returns. It then binds closures and
 * type constructors under keys from `SymbolCatalog`, and builds pattern, matcher and property
 * objects. Every step calls `forceAllSolutions` before the next one starts, so each definition is
 * in place before later steps run. `DefineCoreVariables` needs `SymbolCatalog.ResultKey` to be
 * bound in `env` already, because it looks that key up at the end and applies it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    #region Closure 
    
    /// <summary>
    /// Marked serializable so instances can go through the .NET serialization formatters. The class
    /// declares no fields of its own.
    /// </summary>
    [Serializable()]
    public class ModuleLoader : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs every definition step against the same `env` and `globals`, in a fixed order. Steps
        /// further down may rely on bindings made by steps above them, so keep the order when
        /// adding or moving a line.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The core bindings come first. This includes applying whatever is bound to
            // `ResultKey`, and that stream is forced here rather than inside
            // `DefineCoreVariables`.
            DefineCoreVariables(env, globals).forceAllSolutions();
            new TypePattern(env, globals).forceAllSolutions();
            // `CounterKey` is defined twice in a row, first with a `QueryClosure` and then with a
            // `RelationClosure`. How `defineVariable` treats a repeated key decides what a lookup
            // sees, so swapping these two lines can change the outcome.
            env.defineVariable(SymbolCatalog.CounterKey, new QueryClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CounterKey, new RelationClosure(0, env, globals)).forceAllSolutions();
            // Defines a pair type constructor under `ListKey` through a static helper. Its stream
            // is forced like the direct `defineVariable` calls.
            PairTypeConstructor.DefineTypeConstructor(SymbolCatalog.ListKey, env, globals).forceAllSolutions();
            // `ValueKey` and `OptionKey` below also get two closures each. Each closure takes a
            // different id, the same way `CounterKey` does above.
            env.defineVariable(SymbolCatalog.ValueKey, new RelationClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ValueKey, new RelationClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.FlagKey, new RelationClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.OptionKey, new RuleClosure2(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.OptionKey, new RuleClosure2(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SwitchKey, new RuleClosure2(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SwitchKey, new RuleClosure2(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.ConstantKey, new BindingFormClosure(0, env, globals)).forceAllSolutions();
            // Registers segment pattern matching under `OutputKey`. The matcher and pattern
            // objects built next come after this registration.
            SegmentPatternMatcher.Register(SymbolCatalog.OutputKey, env, globals).forceAllSolutions();
            // Each of these new objects is forced as a stream right after it is built, and the
            // instance is not kept. Any effect it has comes from building and forcing it.
            new SegmentPattern(env, globals).forceAllSolutions();
            new SequenceMatcher(env, globals).forceAllSolutions();
            new SegmentMatcher(env, globals).forceAllSolutions();
            new VariableMatcher(env, globals).forceAllSolutions();
            new FormTypeProperty(env, globals).forceAllSolutions();
            new SymbolTypeProperty(env, globals).forceAllSolutions();
            // Defines a rule type constructor under `LookupKey`, before the final argument type
            // property is built.
            RuleTypeConstructor.Define(SymbolCatalog.LookupKey, env, globals).forceAllSolutions();
            new ArgumentTypeProperty(env, globals).forceAllSolutions();
            // Returns the constant 1. A failure shows up only as an exception thrown by one of the
            // forced steps above.
            return 1;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCoreVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // These repeated calls force `Compound.nil` and take neither `env` nor `globals`, so
            // they add no bindings to this environment.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Binds `EmptyKey` to the shared `KnownSymbols.EmptyString` value before the index
            // closures are defined.
            env.defineVariable(SymbolCatalog.EmptyKey, KnownSymbols.EmptyString).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // `IndexKey` gets two `QueryClosure` instances, with ids 0 and 1, in that order.
            env.defineVariable(SymbolCatalog.IndexKey, new QueryClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IndexKey, new QueryClosure(1, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Looks up `ResultKey` in `env` and applies it with `nil` as the argument list and
            // `null` as the expression. If the key is not bound yet, this lookup is where the call
            // sequence fails.
            return env.lookupVariable(SymbolCatalog.ResultKey).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
    }
    #endregion
}
