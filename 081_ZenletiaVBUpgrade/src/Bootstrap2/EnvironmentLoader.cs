/*
 * Seeds an interpreter environment with bindings and then runs setup code in it. initialize first
 * calls RegisterPrimitives, which defines a keyword value and closures under MatchSymbols names
 * and then applies the procedure bound to m255122 with no arguments. initialize then defines
 * RelationClosure(3) and PatternClosure(0), and finally applies a matcher built from the value of
 * z1255363 to a keyword and PatternClosure(1). Every step uses the same env and globals.
 * forceAllSolutions is called on each step's result before the next step starts, so later steps
 * can look up names bound by earlier ones.
 */
namespace Zenletia.VBUpgrade.Bootstrap2
{
    /// <summary>
    /// Serializable loader whose entry point is initialize. RegisterPrimitives is public too, but
    /// it returns its final result without forcing it, so whoever calls it must force that stream,
    /// as initialize does.
    /// </summary>
    [System.Serializable]
    public class EnvironmentLoader : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the whole setup in a fixed order and returns the constant 1 whatever the steps
        /// produce, so the return value carries none of their results. New bindings go into env
        /// through defineVariable, and every closure built here receives that same env, so the
        /// closures hold the environment they are stored in.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RegisterPrimitives must finish first, and its stream is forced here. That puts its
            // bindings and the effects of applying m255122 in place before RelationClosure(3) is
            // bound to z1255123 and PatternClosure(0) to m255300. Moving those two definitions
            // above this call would change what env holds when m255122 runs.
            RegisterPrimitives(env, globals).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MatchSymbols.z1255123, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(3, env, globals))).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MatchSymbols.m255300, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(0, env, globals))).forceAllSolutions
            ();
            // Last step: MUtils.the_sexecuting pairs the symbol m255362 with the current value of
            // z1255363, and the result is applied to a list built with nested crossCons calls
            // ending in Compound.nil. That list is the keyword m255364 followed by
            // PatternClosure(1). exp is null and globals is passed through. Nothing in this class
            // binds z1255363, so it must already be reachable from env when initialize runs.
            // PatternClosure(1) is created fresh here and is not stored in env.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MatchSymbols.m255362, env.lookupVariable(MatchSymbols.z1255363)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MatchKeywords.m255364).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PatternClosure(1, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions
            ();
            // The status is fixed at 1 and does not depend on any forced result, so callers cannot
            // use it to tell whether setup produced solutions.
            return 1;
        }
        
        /// <summary>
        /// Adds the base bindings to env and then runs the procedure bound to m255122. The
        /// definitions below run in order. m255092 receives the keyword z1255093, then m255094 is
        /// defined twice, first with RelationClosure(0) and then with RelationClosure(1). Both
        /// target the same symbol, so their order matters. Each definition's result is forced as
        /// soon as it is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterPrimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MatchSymbols.m255092, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchKeywords.z1255093)).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MatchSymbols.m255094, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(0, env, globals))).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MatchSymbols.m255094, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure(1, env, globals))).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions
            ();
            // This method looks up m255122 but never defines it, so m255122 must be bound in env,
            // or in what env can reach, before RegisterPrimitives is called. It is applied to an
            // empty argument list (Compound.nil) with a null exp. The resulting stream is returned
            // unforced, and initialize forces it.
            return env.lookupVariable(MatchSymbols.m255122).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }
}
