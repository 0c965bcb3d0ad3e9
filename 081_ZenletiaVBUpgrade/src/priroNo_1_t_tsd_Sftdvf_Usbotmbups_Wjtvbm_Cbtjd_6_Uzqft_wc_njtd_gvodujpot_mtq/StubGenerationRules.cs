/*
 * Populates a Kablok runtime environment with the named rules, flags and tables used for stub
 * generation by binding symbols from SymbolAtoms through env.defineVariable. initialize is the
 * entry point: it first runs DefineBaseRules and forces the Segment value that method returns,
 * then binds the remaining symbols in one fixed sequence. Most symbols are bound to closure or
 * flow objects built from an integer, env and globals. A few are bound to FALSE or to fresh values
 * made by applying MakeHashEqual or Segment to an empty argument list. One list, cached in
 * UpgradeConstants.CompoundSlot22, is shared across calls.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {

    /// <summary>
    /// Marked serializable and derived from FileBase. The class declares no fields of its own, so
    /// serializing it carries only what the base type holds. All of its effect comes from calling
    /// initialize on an environment.
    /// </summary>
    [System.Serializable()]
    public class StubGenerationRules : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Binds every stub-generation symbol into env, working strictly top to bottom, and returns
        /// 1. The order matters in three ways. First, DefineBaseRules runs before anything else, so
        /// its bindings already exist when the later closures are built over the same env. Second,
        /// this method reads Segment and MakeHashEqual from env but binds neither, so env must
        /// already hold both before the call. Third, several symbols (for example
        /// StubsRemoveRefAndOutParameters and StubCheckInternalNames) receive several
        /// defineVariable calls in a row, and what a repeat does depends on defineVariable, so keep
        /// their relative order when editing. Every defineVariable result is cast to Sexp and
        /// forced at once.
        /// </summary>
        public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ){
            
            DefineBaseRules( env , globals ).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GeneratingStubs , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesDotNetTypesQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure2( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesDotNetTypesQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesDotNetTypesQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesDotNetTypesQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure2( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesStubArgsQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure2( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesStubArgsQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MatchesStubArgsQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.SegmentUnionStubs , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.SegmentUnionStubs , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.PropSupActiveXUnlessSpec , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.MapParams , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RichTextBoxTextRtfMapping , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 4 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RsSetDesignTimeModeFlag , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RsIsKeywordInConflict , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RsGetRenamedIdentifier , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RsUpdateStatus , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RsUpdatePercent , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveOptionalParametersFromPv , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveOptionalParametersFromPv , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubMigrationStubClasses , env.lookupVariable( SymbolAtoms.MakeHashEqual ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubMigrationStubEnums , env.lookupVariable( SymbolAtoms.MakeHashEqual ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubNamespacesToImport , env.lookupVariable( SymbolAtoms.Segment ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubImportNamespacesQ , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubExtendableStubClasses , env.lookupVariable( SymbolAtoms.Segment ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            // Looks Segment up once and keeps it in a local, so the StubCollectionClasses binding
            // below applies this same object rather than performing a fresh lookup. If env has no
            // Segment binding, the lookup is where that shows up, before any of the later symbols
            // are defined.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable( SymbolAtoms.Segment ) ;
            // Reads the argument list for the StubCollectionClasses call from a static slot on
            // UpgradeConstants. That slot outlives this instance, so every call to initialize, on
            // any env, shares whatever list it holds.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rdoErrorsArguments = UpgradeConstants.CompoundSlot22 ;
            // The list is built lazily. When the slot is still null, which at least covers the
            // first call, the list is created below and stored. When the slot is already set, the
            // stored list is reused as is. ReferenceEquals tests for null by identity, so no
            // overloaded equality on Compound takes part in the check.
            if ( object.ReferenceEquals( rdoErrorsArguments , null ) ) {
                // Builds a one-element argument list: a Compound whose first part is
                // UpgradeConstants.RdoErrorsName and whose rest is the empty list Compound.nil.
                // Applying Segment to this list therefore passes exactly one argument, whereas the
                // other Segment calls in this file pass the empty list.
                rdoErrorsArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.RdoErrorsName , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ;
                // Stores the new list back into the static slot, so the next call to initialize
                // skips the construction above and applies Segment to this same Compound object.
                UpgradeConstants.CompoundSlot22 = rdoErrorsArguments ;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCollectionClasses , segment.apply( rdoErrorsArguments , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveLastDefaultValue , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveLastDefaultValue , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossJoinClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveLastDefaultValues , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossJoinClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.RemoveLastDefaultValues , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossJoinClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.FlattenGeometricStructures , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossJoinClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.FlattenGeometricStructures , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GenerateNotSupportedStatement , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GenerateNotSupportedStatementRes , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CutFlow( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsRemoveRefAndOutParameters , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CutFlow( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubDefaultMethodBody , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CutFlow( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMethod , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CutFlow( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMethod , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MacroExpansionClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMethod , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MacroExpansionClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMethod , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MacroExpansionClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMethod , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MacroExpansionClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddClass , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleFlow( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddClass , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleFlow( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddEnumFixedName , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleFlow( 4 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddEnum , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubContainsMember , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubContainsMember , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMemberInClass , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMemberInClass , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.AddEnumMemberSorted , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.AddEnumMemberSorted , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.AddEnumMemberSorted , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.EnumsUnionSorted , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.EnumsUnionSorted , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubAddMemberInEnum , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubUpgradeParamList , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubToPv , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsGenerateParamsAux , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsGenerateParamsAux , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubsGenerateParams , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesKeywordRenamings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesKeywordRenamings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedSequenceClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedSequenceClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedSequenceClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedSequenceClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedRuleClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedRuleClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedRuleClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new InterleavedRuleClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubGetUpgradeStubsName , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure2( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure2( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubCheckInternalNames , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubChangeActiveXToIntrinsicInheritanceType , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.AddMethodGetEnumeratorIfNeeded , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubToTargetName2 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubToTargetName2 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubToTargetName2 , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubToTargetName , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GetStubExtends , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalFormClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.SegmentOr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalFormClosure( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.SegmentOr , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalFormClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.IsEnumLong , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalFormClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubGenerateClasses , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubGenerateNamespaces , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubIsThereStubClasses , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubLoadPreviousResults , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubMergeClasses , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2( 6 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubMergeEnums , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CountFlow( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubOrderClassesAndEnumsAlphabetically , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CountFlow( 4 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubOrderMembersAlphabetically , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.StubSaveMigrationStubs , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesGetNamespace , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.SaveGlobalInterfaces , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ReadFlow( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesAddType , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ReadFlow( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesAddImports , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ReadFlow( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesAddProjectBinaryName , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ReadFlow( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesStubsAddClasses , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WriteFlow( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesStubsAddImports , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WriteFlow( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.IsAClassWithGlobalInterface , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WriteFlow( 2 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.IsAClassWithGlobalInterface , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new WriteFlow( 3 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesSharedTypes , env.lookupVariable( SymbolAtoms.MakeHashEqual ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.GlobalInterfacesFillSharedTypes , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExitFlow( 0 , env , globals ) )).forceAllSolutions() ;
            // The method's only exit. It returns the constant 1 no matter which symbols were bound
            // or what forcing them produced. A failure in any defineVariable, lookupVariable,
            // apply or forceAllSolutions call escapes as an exception instead, leaving env holding
            // only the bindings made before that point.
            return 1 ;
        }

        /// <summary>
        /// Prepares the base bindings that initialize depends on. It forces Compound.nil many times
        /// and binds DefIdentation to UpgradeConstants.EmptyString. It then binds EvalDepthFirst
        /// twice, to RelationClosure2 with indices 0 and then 1, in that order. Finally it returns
        /// the result of applying Segment to an empty argument list. That returned value is not
        /// forced here; initialize forces it at its first step. A caller that invokes this method
        /// directly must force the value itself if it needs its solutions. Like initialize, it
        /// needs Segment already bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseRules( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ){
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.DefIdentation , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeConstants.EmptyString )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.EvalDepthFirst , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure2( 0 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.EvalDepthFirst , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RelationClosure2( 1 , env , globals ) )).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions() ;
            // Applies env's Segment binding to Compound.nil, with null as the second argument, and
            // hands the resulting Flowable back unforced. The lookup happens at return time, after
            // the bindings above. In initialize, the caller's forceAllSolutions on this value runs
            // before GeneratingStubs or any later symbol is defined.
            return env.lookupVariable( SymbolAtoms.Segment ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null , globals ) ;
        }
        /// <summary>
        /// The constructor does no work and touches no environment. A new instance changes nothing
        /// until initialize is called with an env and globals, and each call repeats the full
        /// sequence of bindings on the env it is given.
        /// </summary>
        public StubGenerationRules(){
        }
    }
    
}
