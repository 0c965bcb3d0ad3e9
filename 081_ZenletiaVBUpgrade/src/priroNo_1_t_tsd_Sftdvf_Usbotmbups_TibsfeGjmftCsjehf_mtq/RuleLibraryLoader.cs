/*
 * Loads a rule library into an interpreter environment by binding named symbols, mostly to closure
 * objects, and by running a few setup applications. initialize is the entry point: it calls
 * BuildPredicates first, forces the Flowable that returns, and then defines a flag, a merge hash
 * and a long run of closures. Each statement's result is cast to Sexp and driven through
 * forceAllSolutions before the next statement starts, so definitions happen strictly in source
 * order. All state lives in the Environment and Globals the caller passes in. Several symbols are
 * defined more than once in a row, so the order of the statements is part of the result.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	
/// <summary>
/// Declares no fields of its own. Everything the methods build is either stored through
/// env.defineVariable or created with env and globals captured, so one instance can be used against
/// different environments.
/// </summary>
[System.Serializable()]
public class RuleLibraryLoader : Zenletia.Kablok.Runtime.utils.FileBase
{
	
    /// <summary>
    /// Populates env with the library's bindings and returns a constant status. env must already
    /// hold MergeHashArrow and Segment, because they are read with lookupVariable and never defined
    /// here. globals is passed unchanged to every closure constructor and every apply call. When a
    /// symbol such as GetSharedFilesBridgeMemberName or ArrowRes is defined several times in a row,
    /// which binding wins, or how the bindings combine, depends on how defineVariable treats a
    /// repeated name. Reordering or dropping one of those lines can therefore change behaviour even
    /// though each line looks independent. Some objects, such as DatabasePredicates,
    /// PatternProperty and CutPredicates, are built and forced without being bound to a name. Their
    /// only effect is whatever construction and forcing do with env and globals.
    /// </summary>
    public int initialize(
        Environment env, 
        Globals globals)
    {
        
        // BuildPredicates must run before everything else. This ensures that its bindings
        // (DeffIdentation and the two EvalDepthFirst relations) and its application of Segment
        // have finished before any name below is defined. BuildPredicates returns its Segment
        // result without forcing it, so the forcing happens here. Removing this call would leave
        // those bindings undefined and skip the Segment application entirely.
        this.BuildPredicates(env, globals).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.IsSharedFileInsideStructAnalized
        , Globals.FALSE)).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeMergeHash
        , (env.lookupVariable(SymbolCatalog.MergeHashArrow).apply(Compound.nil
        , null
        , globals)))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeModifyDims
        , new RelationClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeModifyDims
        , new MatchClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeRemoveDuplicates
        , new MatchClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeRemoveDuplicates
        , new MatchClosure(2, env, globals))).forceAllSolutions();

        // This line depends on the SharedFilesBridgeMergeHash definition a few lines above. That
        // binding holds the result of applying MergeHashArrow to an empty list. If this line were
        // moved above it, lookupVariable would not find the merge hash. MUtils.the_sexecuting is
        // given SymbolCatalog.Initialize and that merge hash, and the value it returns is applied
        // to a four-element argument list. crossCons builds that list right to left onto
        // Compound.nil, so it reads Globals.TRUE, then MatchClosure 3, then FormClosure 0, then
        // FormClosure 1. The result is forced immediately, like every other step.
        MUtils.the_sexecuting(SymbolCatalog.Initialize, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply(((Sexp)Globals.TRUE).crossCons(((Sexp)new MatchClosure(3, env, globals)).crossCons(((Sexp)new FormClosure(0, env, globals)).crossCons(((Sexp)new FormClosure(1, env, globals)).crossCons(Compound.nil)))), null, globals).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetFinalSharedFilesBridgeDecls
        , new FormClosure(4, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.IsArrayTypeId
        , new TypePredicates(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new TypePredicates(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new TypePredicates(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new TypePredicates(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new EvaluationClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new EvaluationClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new EvaluationClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeMemberName
        , new EvaluationClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SharedFilesBridgeRefName
        , SharedFilesBridgeStrings.BridgeTypeName)).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetSharedFilesBridgeRef
        , new StringPredicates(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.IsSharedFilesBridgeReported
        , new StringPredicates(1, env, globals))).forceAllSolutions();

        ((Sexp)new DatabasePredicates(env, globals)).forceAllSolutions();

        ((Sexp)new PatternProperty(env, globals)).forceAllSolutions();

        ((Sexp)new NegatedPattern(env, globals)).forceAllSolutions();

        ((Sexp)new SegmentPattern(env, globals)).forceAllSolutions();

        ((Sexp)new FindAllPredicates(env, globals)).forceAllSolutions();

        ((Sexp)new CutPredicates(env, globals)).forceAllSolutions();

        ((Sexp)new MatchProperty(env, globals)).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ChangeIndexForStructArrayField
        , new StringPredicates(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ChangeIndexForStructArrayField
        , new StringPredicates(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ChangeIndexForStructArrayField
        , new QueryFormClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.PerformToResAndResToOperation
        , new QueryFormClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetCallOrArrayBody
        , new QueryFormClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetCallOrArrayBody
        , new QueryFormClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetShareFilesBridgeCall
        , new ComparisonPredicates(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetShareFilesBridgeCall
        , new ComparisonPredicates(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetShareFilesBridgeCall
        , new ComparisonPredicates(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateArgumentListFromArrayIndexes
        , new ComparisonPredicates(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CleanUpReferenceParam
        , new SegmentMatchClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CleanUpReferenceParam
        , new SegmentMatchClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.RenameArgumentsForDeclaration
        , new SegmentMatchClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.RenameArgumentsForDeclaration
        , new SegmentMatchClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.RenameArgumentsForDeclaration
        , new RuleClosure2(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateSharedFilesBridgeReference
        , new RuleClosure2(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetUniqueDeclarations
        , new RuleClosure2(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetUniqueDeclarations
        , new ModulePredicates(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetUniqueDeclarations
        , new ModulePredicates(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SetParameterInfo
        , new ModulePredicates(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SetParameterInfo
        , new ModulePredicates(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SetParameterInfo
        , new RuleClosure3(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.SetParametersInfo
        , new RuleClosure3(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new RuleClosure3(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GetMaxArgumentsSharedFileCall
        , new RuleClosure3(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new RuleClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new RuleClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new RuleClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new RuleClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new QueryClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new QueryClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.ArrowRes
        , new QueryClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.GenerateSharedFilesBridgePendingDeclarations
        , new QueryClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration
        , new DelayedQueryClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration
        , new DelayedQueryClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration
        , new DelayedQueryClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration
        , new PatternClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.PrepareArgumentListForDeclaration
        , new PatternClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.PrepareArgumentListForDeclaration
        , new PatternClosure(2, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateInvokeParamList
        , new PatternClosure(3, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateInvokeParamList
        , new MatchClosure2(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateInvokeParamList
        , new MatchClosure2(1, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.CreateInvokeParamList
        , new MatchClosure2(2, env, globals))).forceAllSolutions();
        
        // The method returns 1 whatever happened above. The return value does not say which
        // bindings succeeded. A failure in any define, lookup or apply surfaces only if that call
        // throws, and in that case the statements after it never run. The environment is then left
        // with only the earlier bindings in place.
        return 1;
    }
    

    /// <summary>
    /// Binds the base definitions that the rest of the library is registered after, and runs an
    /// initial Segment application. The many statements that force Compound.nil bind nothing.
    /// DeffIdentation is bound to SharedFilesBridgeStrings.EmptyString. EvalDepthFirst is defined
    /// twice, first with RelationClosure 0 and then with RelationClosure 1, so the same
    /// repeated-name rule as in initialize applies to it. The method is public and can be called on
    /// its own. However, initialize relies on it running first, and a caller that uses it
    /// separately must force the returned Flowable itself.
    /// </summary>
    public Flowable BuildPredicates(
        Environment env, 
        Globals globals)
    {
        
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

        ((Sexp)env.defineVariable(SymbolCatalog.DeffIdentation
        , SharedFilesBridgeStrings.EmptyString)).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst
        , new RelationClosure(0, env, globals))).forceAllSolutions();

        ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst
        , new RelationClosure(1, env, globals))).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        ((Sexp)Compound.nil).forceAllSolutions();

        
        // Segment is read from env here without being defined by this class, so the caller must
        // have bound it beforehand. It is applied to an empty argument list with a null second
        // argument. The resulting Flowable is returned unforced, which means its work happens only
        // when the caller calls forceAllSolutions on it, as initialize does.
        return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil
        , null
        , globals);
    }
}
}
