/*
 * Populates an evaluator Environment with rule bindings and runs every step immediately.
 * initialize is the entry point. It first calls CreateRootFlow, which binds two symbols and then
 * applies whatever is bound to CodeRuleSymbols.Segment with an empty argument list. It then
 * constructs two special-form objects and binds a long series of closure objects to
 * CodeRuleSymbols entries. Each step returns a Flowable that forceAllSolutions drives to
 * completion before the next step starts, so changes to env happen strictly in source order, and
 * every closure created here receives the same env and globals instances.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq{
    /// <summary>
    /// The class is serializable, derives from FileBase and declares no fields, so all state it
    /// produces lives in the Environment passed to initialize.
    /// </summary>
    [Serializable]
    public class EnvironmentLoader : Zenletia.Kablok.Runtime.utils.FileBase{
        /// <summary>
        /// Runs the whole setup against env and returns 1 once it reaches the end; the return value
        /// never depends on the input. An exception from any forced step propagates out and leaves
        /// env holding only the definitions made before the failure.
        /// </summary>
        public int initialize(Environment env,Globals globals)
        {
            // The root flow runs first because it is the only place that applies the Segment
            // binding, and at that point none of the definitions further down exist yet.
            CreateRootFlow(env,globals).forceAllSolutions();
            // These two special forms are constructed and forced only for their effect; no
            // reference to either object is kept.
            new SingleSpecialForm(env,globals).forceAllSolutions();
            new PrefixSpecialForm(env,globals).forceAllSolutions();
            // Each binding pairs a symbol with a closure built from an integer, env and globals;
            // the integer goes straight to the constructor and is not interpreted here. Forcing
            // the Flowable returned by defineVariable makes the definition take effect before the
            // next line runs.
            env.defineVariable(CodeRuleSymbols.GetCurrentSubType,(Flowable)(new AmbClosure(3,env,globals))).forceAllSolutions();
            // Consecutive lines from here bind the same symbol repeatedly;
            // ForceCreateReturnStatements, for example, receives eleven bindings. Whether a later
            // call replaces or adds to an earlier one is decided by defineVariable, so reordering
            // or removing a line can change what a lookup of that symbol yields.
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ArithmeticFlow(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ArithmeticFlow(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ArithmeticFlow(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new RuleClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new RuleClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new RuleClosure(2,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new RuleClosure(4,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ExpansionClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ExpansionClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new ExpansionClosure(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.ForceCreateReturnStatements,(Flowable)(new SchemeClosure(0,env,globals))).forceAllSolutions();
            // AddResultVar2 receives a single binding, unlike the symbols on either side of it.
            env.defineVariable(CodeRuleSymbols.AddResultVar2,(Flowable)(new SchemeClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddResultVar,(Flowable)(new SchemeClosure(2,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddResultVar,(Flowable)(new SchemeClosure(18,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddResultVar,(Flowable)(new MatchClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddResultVar,(Flowable)(new MatchClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.SimplifyResultVarModifiedCode,(Flowable)(new MatchClosure(2,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.SimplifyResultVarModifiedCode,(Flowable)(new MatchClosure(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock2,(Flowable)(new PatternClosureAtom(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock2,(Flowable)(new PatternClosureAtom(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock2,(Flowable)(new PatternClosureAtom(2,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock,(Flowable)(new PatternClosureAtom(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock,(Flowable)(new SegmentMatchClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsBlock,(Flowable)(new SegmentMatchClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsSubDecl,(Flowable)(new SegmentMatchClosure(2,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsSubDecl,(Flowable)(new SegmentMatchClosure(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatementsSubDecl,(Flowable)(new PatternMatchClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddReturnAtEndIfNeeded,(Flowable)(new PatternMatchClosure(1,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.AddReturnAtEndIfNeeded,(Flowable)(new PatternMatchClosure(2,env,globals))).forceAllSolutions();
            // CreateReturnStatements is bound three times, and its last definition is the final
            // step before the method returns.
            env.defineVariable(CodeRuleSymbols.CreateReturnStatements,(Flowable)(new PatternMatchClosure(3,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatements,(Flowable)(new ConjunctionClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.CreateReturnStatements,(Flowable)(new ConjunctionClosure(1,env,globals))).forceAllSolutions();
            return 1;
        }
        /// <summary>
        /// Binds the indentation and depth-first-evaluation symbols in env, then returns the result
        /// of applying the Segment binding. The returned Flowable is not forced here; initialize
        /// forces it. env must resolve CodeRuleSymbols.Segment by the time the last line runs.
        /// </summary>
        public Flowable CreateRootFlow(Environment env,Globals globals)
        {
            // Each Compound.nil.forceAllSolutions call in this run discards its result and uses
            // neither argument of this method.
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
            // DeffIdentation starts bound to CodeRuleAtoms.EmptyString, cast to Flowable in the
            // same way as the closures.
            env.defineVariable(CodeRuleSymbols.DeffIdentation,(Flowable)(CodeRuleAtoms.EmptyString)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // EvalDepthFirst is defined twice in a row, with an AmbClosure built from 0 and then
            // from 1. The same ordering caveat as in initialize applies to which binding a lookup
            // sees.
            env.defineVariable(CodeRuleSymbols.EvalDepthFirst,(Flowable)(new AmbClosure(0,env,globals))).forceAllSolutions();
            env.defineVariable(CodeRuleSymbols.EvalDepthFirst,(Flowable)(new AmbClosure(1,env,globals))).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Segment is looked up only after the definitions above, so its application runs
            // against env as populated so far. It receives Compound.nil as its argument list and
            // null as its second argument.
            return (env.lookupVariable(CodeRuleSymbols.Segment)).apply((Compound)Compound.nil,null,globals);
        }
    }
}
