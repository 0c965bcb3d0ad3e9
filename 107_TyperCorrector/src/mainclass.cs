using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using TyperCorrector.SymbolTables;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector
{
    /// <summary>
    /// What load-compiled "TyperCorrector:TyperCorrector" runs: it defines the corrector's
    /// closures and the state they set into the environment it is given (081 gives TyperEnvResult,
    /// a new environment over Typerenv).
    /// </summary>
    [Serializable]
    public class mainclass : MainBase
    {
        public override Flowable mainmethod(SegmentAtom arguments)
        {
            if (globals == null && env == null)
            {
                globals = new Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
            }
            // The state ApplyRules and SolveProgram set, with the values ResetState gives it.
            foreach (SymbolAtom state in new SymbolAtom[] { SymbolCatalog.Project, SymbolCatalog.SourceFiles, SymbolCatalog.TmpDir, SymbolCatalog.Source,
                SymbolCatalog.ParentEnv, SymbolCatalog.ExternalParentEnv, SymbolCatalog.TyperEnv, SymbolCatalog.SymbDeclsToIgnore, SymbolCatalog.ProcessingSkeleton,
                SymbolCatalog.ProcessingEvents, SymbolCatalog.IsLastTypeArray, SymbolCatalog.MustConvertArrayToScalar, SymbolCatalog.IsLastTypeInstance,
                SymbolCatalog.NewVarDecls, SymbolCatalog.CurrentModuleNameLower, SymbolCatalog.CurrentPmeName, SymbolCatalog.Modules, SymbolCatalog.SymbolWord,
                SymbolCatalog.PlainSymbol, SymbolCatalog.TyperProjectScopeFullOwner, SymbolCatalog.HashInitial, SymbolCatalog.RecordTypes, SymbolCatalog.CurrentFile,
                SymbolCatalog.CurrentAst, SymbolCatalog.CurrentSkeleton, SymbolCatalog.CurrentPrjPreProcessFile })
                env.defineVariable(state, Compound.nil).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CorrectingSub, Globals.FALSE).forceAllSolutions();
            // 081 calls tocorrect with ten arguments; ApplyRules calls setmodules with one and
            // notify-typing-assessment with none.
            env.defineVariable(SymbolCatalog.ToCorrect, new TypeCheckClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.SetModules, new TypeCheckClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.NotifyTypingAssessment, new TypeCheckClosure(1, env, globals)).forceAllSolutions();
            // SolveProgram builds the manager through &typer-assessment-manager.
            RuleBase.DefineConstructor(SymbolNames.TyperAssessmentManagerRef, env, globals).forceAllSolutions();
            return Globals.TRUE;
        }
    }
}
