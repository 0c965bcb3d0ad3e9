/*
 * Sets up the comparison rules in the runtime environment. initialize first runs
 * DefineBaseSymbols, which binds one variable and then applies whatever env holds under Segment.
 * It then binds four RuleClosure values, given the indices 0 to 3, and registers eleven type
 * constructors keyed by catalog symbols. Each definition's result is cast or passed straight to
 * forceAllSolutions before the next statement runs, so the bindings are made in exactly the order
 * written. Both methods work only on the env and globals passed in, and the class declares no
 * fields of its own.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Closures22 {
    /// <summary>
    /// Serializable subclass of FileBase whose behaviour depends entirely on the environment and
    /// globals handed to its methods.
    /// </summary>
    [Serializable]
    public class ComparisonRules : FileBase {
        /// <summary>
        /// Always returns 1, so the result says nothing about whether any definition took effect.
        /// </summary>
        public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals ) {
            // DefineBaseSymbols must run first: DeffIdentation is bound and Segment is applied
            // before any rule closure or type constructor is placed in env.
            DefineBaseSymbols( env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolCatalog.TypeMatchWithColor,new RuleClosure( 0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolCatalog.MatchWithColor,new RuleClosure( 1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolCatalog.GenerateGetPrimitiveValueIfVariant,new RuleClosure( 2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolCatalog.EquivalentOperator,new RuleClosure( 3, env, globals))).forceAllSolutions();
            // This point marks the switch from variable bindings to type constructors. The
            // operator and null-like symbols are defined only after the rules that refer to them
            // are bound.
            // Each comparison operator is given its own constructor kind. Swapping a constructor
            // between operators changes the shape of what is built for that operator.
            SetTypeConstructor.DefineTypeConstructor(VbSymbolCatalog.LessOp, env, globals).forceAllSolutions();
            // The four ordering operators use four different constructor classes: set for LessOp,
            // vector here, list-set for GreaterOp and list for GreaterEqualsOp.
            VectorTypeConstructor.DefineTypeConstructor(VbSymbolCatalog.LessEqualsOp, env, globals).forceAllSolutions();
            ListSetTypeConstructor.DefineTypeConstructor(VbSymbolCatalog.GreaterOp, env, globals).forceAllSolutions();
            ListTypeConstructor.DefineTypeConstructor(VbSymbolCatalog.GreaterEqualsOp, env, globals).forceAllSolutions();
            // NotEqualsOp goes through DefineQueryType rather than DefineTypeConstructor, making
            // it the only operator registered as a query type.
            QueryTypeConstructor.DefineQueryType(VbSymbolCatalog.NotEqualsOp, env, globals).forceAllSolutions();
            // EqualsOp is defined through RuleTypeConstructor.DefineType, unlike the ordering
            // operators above.
            RuleTypeConstructor.DefineType(VbSymbolCatalog.EqualsOp, env, globals).forceAllSolutions();
            // From here on the symbols are the four null-like ones (Null, NullString, Empty,
            // Nothing), and each again gets its own distinct constructor class.
            RuleTypeConstructor2.DefineRule(VbSymbolCatalog.Null, env, globals).forceAllSolutions();
            InstanceTypeConstructor.DefineInstance(VbSymbolCatalog.NullString, env, globals).forceAllSolutions();
            PairTypeConstructor.Define(VbSymbolCatalog.Empty, env, globals).forceAllSolutions();
            ListTypeConstructor2.Define(VbSymbolCatalog.Nothing, env, globals).forceAllSolutions();
            // ParamByval is registered last, after every operator and null-like symbol.
            ClosureTypeConstructor.DefineType(VbSymbolCatalog.ParamByval, env, globals).forceAllSolutions();
            // The constant is returned even if an earlier definition produced no solutions.
            return 1;
        }
        /// <summary>
        /// Its only binding makes DeffIdentation refer to the shared CompoundCache.EmptyString
        /// atom. It returns the Flowable from applying Segment without forcing it; initialize
        /// performs the forcing.
        /// </summary>
        public Flowable DefineBaseSymbols( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals ) {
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
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolCatalog.DeffIdentation,CompoundCache.EmptyString)).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            // Segment is looked up at call time, and nothing earlier in this class binds it, so it
            // must already be in env when initialize is called. It is applied to Compound.nil with
            // null as the second argument.
            return env.lookupVariable(VbSymbolCatalog.Segment).apply(Compound.nil, null, globals);
        }
    }
}
