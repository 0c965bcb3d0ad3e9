/*
 * Registers the dependency-graph type constructor in the supplied environment when the module
 * initializes, then reports 1.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.Dependencies
{
    [System.Serializable()]
    public class DependencyGraphModule : FileBase
    {
        public int initialize(Environment env, Globals globals)
        {
            DependencyGraphType.Define(DependencySymbols.functor_dependency_graph, env, globals).forceAllSolutions();
            return 1;
        }
    }
}
