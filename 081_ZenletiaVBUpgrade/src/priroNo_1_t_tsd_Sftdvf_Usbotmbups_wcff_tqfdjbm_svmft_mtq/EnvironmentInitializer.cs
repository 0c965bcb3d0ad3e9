/*
 * Sets up a runtime evaluation environment: KeywordAtoms holds shared static atoms, and
 * EnvironmentInitializer binds catalog symbols to closures and values in a fixed order. initialize
 * first runs ApplyCoreBindings, which forces a run of nil compounds, binds DeffIdentation and
 * EvalDepthFirst, and then looks up Segment and applies it to nil. The Flowable returned by that
 * call is forced. A PatternProperty is then built and forced, and 28 further definitions follow.
 * Every step ends in forceAllSolutions, so each step is evaluated eagerly before the next one
 * starts.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    using System;

    /// <summary>
    /// Each atom is built once, when the type is first used, and callers share that one instance
    /// instead of building new atoms. The fields are plain static fields, not readonly, so any
    /// assignment to one is seen by every later reader.
    /// </summary>
    [Serializable]
    public class KeywordAtoms
    {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XArray");
        /// <summary>
        /// Built from the long literal -1L because the IntegerAtom here takes a 64-bit value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextNodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nextNode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WHILE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoUntilAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DO-UNTIL");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoWhileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DO-WHILE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA");
        /// <summary>
        /// This atom and UserControlAtom are separate instances, and only this one keeps the
        /// leading @ in its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlAnnotationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@UserControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarNameChangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~var-name-changed");
        /// <summary>
        /// ApplyCoreBindings binds DeffIdentation to this shared instance, not to a fresh atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// Starts as null, so any reader must handle null until some code assigns it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DefaultCompound = null;

        /// <summary>
        /// Instances carry no state, and every member is static, so the atoms can be reached
        /// without creating an instance.
        /// </summary>
        public KeywordAtoms()
        {
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Has no fields, so all state it builds lives in the Environment and Globals passed to its
    /// methods.
    /// </summary>
    [Serializable]
    public class EnvironmentInitializer : FileBase
    {
        /// <summary>
        /// Returns the constant 1 once every binding has been forced. Nothing here catches
        /// exceptions, so a failing definition propagates out before the return.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Must run first. The Flowable forced here comes from applying Segment inside
            // ApplyCoreBindings, so Segment has to be bound in env before initialize is called.
            ApplyCoreBindings(env, globals).forceAllSolutions();
            // Built with the same env and globals and forced at once, so whatever it defines
            // exists before the definitions below.
            new PatternProperty(env, globals).forceAllSolutions();
            // VarUsedInCode is defined seven times in a row: RuleClosure 3, ConstantFlowable 0 to
            // 3, then PatternClosure 0 and 1. Environment.defineVariable decides whether a later
            // definition replaces or adds to an earlier one.
            env.defineVariable(SymbolCatalog.VarUsedInCode, new RuleClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new ConstantFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new ConstantFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new ConstantFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new ConstantFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new PatternClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.VarUsedInCode, new PatternClosure(1, env, globals)).forceAllSolutions();
            // PercentVarUsedInCode gets twelve definitions: PatternClosure 2 and 3,
            // SyntaxRuleClosure 0 to 3, MatchClosure 0 to 3, then CondClosure 0 and 1.
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new PatternClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new PatternClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new SyntaxRuleClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new SyntaxRuleClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new SyntaxRuleClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new SyntaxRuleClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new MatchClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new MatchClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new MatchClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new MatchClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new CondClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.PercentVarUsedInCode, new CondClosure(1, env, globals)).forceAllSolutions();
            // CondClosure indices are split across symbols: 0 and 1 go to PercentVarUsedInCode,
            // while 2 and 3 go to RemoveSetNothing.
            env.defineVariable(SymbolCatalog.RemoveSetNothing, new CondClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.RemoveSetNothing, new CondClosure(3, env, globals)).forceAllSolutions();
            // ListPatternClosure 0 and 1 go to UserctrlChangeToThis, and 2 and 3 go to
            // UserctrlChangeToMybase.
            env.defineVariable(SymbolCatalog.UserctrlChangeToThis, new ListPatternClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.UserctrlChangeToThis, new ListPatternClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.UserctrlChangeToMybase, new ListPatternClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.UserctrlChangeToMybase, new ListPatternClosure(3, env, globals)).forceAllSolutions();
            // These three symbols each receive a single ClassFlowable, with indices 0, 1 and 2 in
            // turn.
            env.defineVariable(SymbolCatalog.AmpSeq, new ClassFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.AmpDimNew, new ClassFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SeqKeyword, new ClassFlowable(2, env, globals)).forceAllSolutions();
            return 1;
        }
        
        /// <summary>
        /// Public, so it can be called apart from initialize. The Flowable it returns is not forced
        /// here, so a direct caller must force it to run Segment's work.
        /// </summary>
        public Flowable ApplyCoreBindings(Environment env, Globals globals)
        {
            // These 46 calls force Compound.nil before any binding is made. They use neither env
            // nor globals, so their part of the sequence does not depend on the arguments.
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
            // The only non-closure binding in this file, made before EvalDepthFirst and Segment
            // run.
            env.defineVariable(SymbolCatalog.DeffIdentation, KeywordAtoms.EmptyStringAtom).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // EvalDepthFirst is defined twice, with RuleClosure 0 and then 1. Both come before the
            // Segment call below, so both are in env when Segment is applied.
            env.defineVariable(SymbolCatalog.EvalDepthFirst, new RuleClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.EvalDepthFirst, new RuleClosure(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Segment is looked up at call time, not captured earlier, so it picks up whatever
            // binding env holds now. It is applied with nil as its argument and null in the second
            // position.
            return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
        }
    }
}
