/*
 * Defines the type constructor the evaluator uses to build dependency-graph objects from a single
 * string name. match checks the constructor arguments and binds name. execbody then installs seven
 * method closures into the object's environment: four update operations and three query
 * operations. It also stores in instance a newly created native DependencyGraph, built from that
 * name, which every closure reads.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.Dependencies
{
    [System.Serializable()]
    public class DependencyGraphType : TypeConstructor
    {
        /// <summary>
        /// Binds the functor symbol to a new constructor; the constructor also binds
        /// t-dependencygraph to itself, so both symbols refer to the same object.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new DependencyGraphType(env, globals));
        }

        public DependencyGraphType(Environment env, Globals globals)
            : base(DependencySymbols.functor_dependency_graph)
        {
            this.env = env;
            this.globals = globals;
            this.type = DependencySymbols.t_dependencygraph;

            env.defineVariable(DependencySymbols.t_dependencygraph, (Flowable)this);
        }

        /// <summary>
        /// The closures are added only while the environment is not yet initialized, but instance
        /// is redefined on every run from the current name binding.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(DependencySymbols.env_register_element, (Flowable)new DependencyGraphUpdateClosure(0, env, globals));
                env.defineMethod(DependencySymbols.env_mark_element, (Flowable)new DependencyGraphUpdateClosure(1, env, globals));
                env.defineMethod(DependencySymbols.env_add_dependency, (Flowable)new DependencyGraphUpdateClosure(2, env, globals));
                env.defineMethod(DependencySymbols.env_process_results, (Flowable)new DependencyGraphUpdateClosure(3, env, globals));

                env.defineMethod(DependencySymbols.env_write_report, (Flowable)new DependencyGraphQueryClosure(0, env, globals));
                env.defineMethod(DependencySymbols.env_get_next_marked_element, (Flowable)new DependencyGraphQueryClosure(1, env, globals));
                env.defineMethod(DependencySymbols.env_get_next_unmarked_element, (Flowable)new DependencyGraphQueryClosure(2, env, globals));
            }
            env.defineVariable(DependencySymbols.env_instance, (Flowable)ImportUtils.wrapNetObject((object)DependencyGraph.CreateInstance(ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_name)))));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extension = PairFrame.nil;

            // Proceeds only for exactly one argument: () and (a b) both fail, while ("g") goes on
            // to the string type check.
            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil))))
            {
                // The single argument must satisfy the r-string type; a non-string argument fails
                // the match just like a wrong argument count.
                if (AMHelper.isType(DependencySymbols.t_r_string, exp.car, env, globals))
                {
                    extension = extension.addBinding(new Binding(DependencySymbols.env_name, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                return extension;
            }
            return KStream.theEmptyStream;
        }
    }
}
